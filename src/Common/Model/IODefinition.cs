/*
 * Meaning of one card IO point, identified by type and index: either a predefined meaning, or,
 * when IOPreStatement is Confilict, the free text in IODesc.
 */
using Calnoren.Common.Helper;

namespace Calnoren.Common.Model
{
    /// <summary>
    /// IO定义
    /// </summary>
    public class IODefinition
    {
        public EnumHelper.IOType IOType { get; set; }

        public int IOIndex { get; set; }

        public EnumHelper.IOPrestatement IOPreStatement { get; set; }

        /// <summary>
        /// 自定义描述，IOPreStatement为Confilict时使用
        /// </summary>
        public string IODesc { get; set; }
    }
}
