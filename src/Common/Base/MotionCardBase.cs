/*
 * Motion card base class. WriteOutput applies the config's output inversion before handing the
 * value to the driver's WriteCardOutput, while axis moves and position reads go straight to the
 * driver. CurrentIOs is a list the driver fills with the card's IO levels.
 */
using System.Collections.Generic;
using Calnoren.Common.Helper;
using Calnoren.Common.Model;

namespace Calnoren.Common.Base
{
    /// <summary>
    /// 运动板卡基类
    /// </summary>
    public abstract class MotionCardBase : DeviceBase
    {
        /// <summary>
        /// Null when InitialConfig is not a MotionCardInitialConfigBase. WriteOutput reads it
        /// without a check, so a config of this type must be set before any output is written.
        /// </summary>
        public MotionCardInitialConfigBase IConfig => InitialConfig as MotionCardInitialConfigBase;

        /// <summary>
        /// 板卡当前IO电平，由驱动维护
        /// </summary>
        public List<IOItem> CurrentIOs { get; } = new List<IOItem>();

        /// <summary>
        /// 写输出，IsOutputReversed时取反
        /// </summary>
        public void WriteOutput(short index, EnumHelper.IOValue value)
        {
            if (IConfig.IsOutputReversed)
            {
                // With inversion on, a request for On sends Off to the card, and a request for Off
                // sends On.
                value = value == EnumHelper.IOValue.On ? EnumHelper.IOValue.Off : EnumHelper.IOValue.On;
            }
            WriteCardOutput(index, value);
        }

        protected abstract void WriteCardOutput(short index, EnumHelper.IOValue value);

        public abstract void MoveAbs(int axisIndex, double position);

        public abstract double GetPosition(int axisIndex);
    }
}
