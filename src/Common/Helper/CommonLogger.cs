/*
 * Appends log lines of the form "timestamp [level] message" to a daily file named yyyyMMdd.log in
 * a Log folder under the application's base directory. Each write runs on a pool thread, and the
 * returned task completes when the line is written.
 */
using System;
using System.IO;
using System.Threading.Tasks;

namespace Calnoren.Common.Helper
{
    public static class CommonLogger
    {
        private static readonly object FileLock = new object();

        /// <summary>
        /// 在后台线程写入程序目录下Log文件夹中当天的日志文件
        /// </summary>
        public static Task LogAsync(DateTime time, EnumHelper.LogLevel level, string message)
        {
            return Task.Run(() =>
            {
                var folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log");
                // The static lock makes writers in this process take turns, so concurrent calls
                // neither interleave lines nor collide on opening the file.
                lock (FileLock)
                {
                    Directory.CreateDirectory(folder);
                    // Both the file name and the timestamp come from the caller's time, so an
                    // entry lands in the file for the day of its own timestamp, not the day it is
                    // written.
                    File.AppendAllText(Path.Combine(folder, time.ToString("yyyyMMdd") + ".log"),
                        $"{time:yyyy-MM-dd HH:mm:ss.fff} [{level}] {message}{Environment.NewLine}");
                }
            });
        }
    }
}
