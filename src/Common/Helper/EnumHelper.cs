/*
 * Enums shared by devices and UI, plus the GetEnumDescription extension, which returns a member's
 * DescriptionAttribute text or otherwise its name.
 */
using System;
using System.ComponentModel;
using System.Reflection;

namespace Calnoren.Common.Helper
{
    public static class EnumHelper
    {
        public enum DeviceState
        {
            Closed,
            Opened,
        }

        public enum CameraOpMode
        {
            Snap,
            Video,
        }

        public enum LogLevel
        {
            Error,
        }

        public enum IOType
        {
            Input,
            Output,
        }

        public enum IOValue
        {
            Off,
            On,
        }

        /// <summary>
        /// IO预定义含义，Confilict为自定义描述
        /// </summary>
        public enum IOPrestatement
        {
            /// <summary>
            /// Has no Description, so GetEnumDescription returns the member name; IODefinition uses
            /// IODesc for the text in this case.
            /// </summary>
            Confilict,
            [Description("急停")]
            EmergencyStop,
            [Description("启动")]
            Start,
            [Description("复位")]
            Reset,
        }

        /// <summary>
        /// 取得枚举的Description，没有时返回名称
        /// </summary>
        public static string GetEnumDescription(this Enum value)
        {
            var name = value.ToString();
            // GetField returns null for a value that is not a named member; for example,
            // (IOValue)5 gives "5" from ToString, and that text is returned.
            var attr = value.GetType().GetField(name)?.GetCustomAttribute<DescriptionAttribute>();
            return attr?.Description ?? name;
        }
    }
}
