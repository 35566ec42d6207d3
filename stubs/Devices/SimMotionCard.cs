// Stand-in for a motion card and its driver: outputs hold what is written, each input follows the
// output of the same index (a loopback fixture), and axes reach the asked position at once.
using System.Collections.Generic;
using System.Linq;
using Calnoren.Common.Base;
using Calnoren.Common.Helper;
using Calnoren.Common.Model;

namespace Calnoren.Devices.Sim
{
    public class SimMotionCard : MotionCardBase
    {
        private readonly Dictionary<int, double> _positions = new Dictionary<int, double>();

        public override void Open()
        {
            CurrentIOs.Clear();
            for (int i = 0; i < IConfig.InputNums; i++)
            {
                CurrentIOs.Add(new IOItem { IOType = EnumHelper.IOType.Input, IOIndex = i, IOValue = EnumHelper.IOValue.Off });
            }
            for (int i = 0; i < IConfig.OutputNums; i++)
            {
                CurrentIOs.Add(new IOItem { IOType = EnumHelper.IOType.Output, IOIndex = i, IOValue = EnumHelper.IOValue.Off });
            }
            base.Open();
        }

        protected override void WriteCardOutput(short index, EnumHelper.IOValue value)
        {
            foreach (var io in CurrentIOs.Where(u => u.IOIndex == index))
            {
                io.IOValue = value;
            }
        }

        public override void MoveAbs(int axisIndex, double position)
        {
            lock (_positions)
            {
                _positions[axisIndex] = position;
            }
        }

        public override double GetPosition(int axisIndex)
        {
            lock (_positions)
            {
                return _positions.TryGetValue(axisIndex, out var position) ? position : 0;
            }
        }
    }
}
