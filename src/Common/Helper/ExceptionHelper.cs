/*
 * Joins the message of an exception and of each inner exception, outermost first, one per line,
 * and trims the trailing newline; a null exception gives an empty string.
 */
using System;
using System.Text;

namespace Calnoren.Common.Helper
{
    public static class ExceptionHelper
    {
        /// <summary>
        /// 异常及其内部异常的信息
        /// </summary>
        public static string GetExceptionMessage(Exception exception)
        {
            var sb = new StringBuilder();
            for (var ex = exception; ex != null; ex = ex.InnerException)
            {
                sb.AppendLine(ex.Message);
            }
            return sb.ToString().TrimEnd();
        }
    }
}
