/*
 * Creates an operation config from a device type code. It scans every loaded assembly by
 * reflection for a concrete IOperationConfig class whose own DeviceAttribute carries that code.
 */
using System;
using System.Linq;
using System.Reflection;
using Calnoren.Common.Device;
using Calnoren.Common.Interface;

namespace Calnoren.Common.Factory
{
    public static class ConfigFactory
    {
        /// <summary>
        /// 创建标记为该设备类型代码的操作配置，没有时返回null
        /// </summary>
        public static IOperationConfig GetOperationConfig(string typeCode)
        {
            // Assemblies are scanned in load order, and the first match returns, so when two
            // classes share a code the one found first wins.
            foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type[] types;
                try
                {
                    types = assembly.GetTypes();
                }
                catch (ReflectionTypeLoadException)
                {
                    // If any type in an assembly fails to load, that whole assembly is skipped.
                    continue;
                }

                // Passing false means the attribute must be declared on the class itself, not
                // inherited. A class with no attribute yields null here, so a null typeCode
                // matches such classes.
                var configType = types.FirstOrDefault(t => !t.IsAbstract && typeof(IOperationConfig).IsAssignableFrom(t)
                    && t.GetCustomAttribute<DeviceAttribute>(false)?.TypeCode == typeCode);
                if (configType != null)
                {
                    // The matched class needs a public parameterless constructor, or Activator
                    // throws.
                    return (IOperationConfig)Activator.CreateInstance(configType);
                }
            }
            return null;
        }
    }
}
