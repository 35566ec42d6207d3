/*
 * Current level of one IO point, identified by type and index, as kept in
 * MotionCardBase.CurrentIOs.
 */
using Calnoren.Common.Helper;

namespace Calnoren.Common.Model
{
    /// <summary>
    /// IO电平
    /// </summary>
    public class IOItem
    {
        public EnumHelper.IOType IOType { get; set; }

        public int IOIndex { get; set; }

        public EnumHelper.IOValue IOValue { get; set; }
    }
}
