/*
 * Contract for a device: a readable name and state, plus Open and Close; DeviceBase implements it.
 */
using Calnoren.Common.Helper;

namespace Calnoren.Common.Interface
{
    /// <summary>
    /// 设备
    /// </summary>
    public interface IDevice
    {
        string Name { get; }

        EnumHelper.DeviceState CurrentState { get; }

        void Open();

        void Close();
    }
}
