/*
 * Base device that holds a name, an initial config and a state starting at Closed. Open and Close
 * here only switch CurrentState, and derived drivers override them to do their real work.
 */
using Calnoren.Common.Helper;
using Calnoren.Common.Interface;

namespace Calnoren.Common.Base
{
    /// <summary>
    /// 设备基类
    /// </summary>
    public abstract class DeviceBase : IDevice
    {
        public string Name { get; set; }

        public IInitialConfig InitialConfig { get; set; }

        /// <summary>
        /// Only subclasses can change the state.
        /// </summary>
        public EnumHelper.DeviceState CurrentState { get; protected set; } = EnumHelper.DeviceState.Closed;

        public virtual void Open()
        {
            CurrentState = EnumHelper.DeviceState.Opened;
        }

        public virtual void Close()
        {
            CurrentState = EnumHelper.DeviceState.Closed;
        }
    }
}
