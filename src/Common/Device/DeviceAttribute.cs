/*
 * Class-only attribute holding a device type code; ConfigFactory looks up operation config classes
 * by this code.
 */
using System;

namespace Calnoren.Common.Device
{
    /// <summary>
    /// 标记设备类及其操作配置类的设备类型代码
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class DeviceAttribute : Attribute
    {
        public DeviceAttribute(string typeCode)
        {
            TypeCode = typeCode;
        }

        public string TypeCode { get; }
    }
}
