using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace ImageEditor.PropCategory
{
    #region 相关枚举
    /// <summary>
    /// Comparison used to decide when a size restriction applies: equal, larger, lower, or
    /// lower-or-equal.
    /// </summary>
    public enum constrait
    {
        /// <summary>
        /// 相等时
        /// </summary>
        EQUAL,
        /// <summary>
        /// 大于时
        /// </summary>
        LARGE,
        /// <summary>
        /// 小于
        /// </summary>
        LOWER,
        /// <summary>
        /// 小于等于时
        /// </summary>
        LOWEREQUAL
    };
    #endregion
}
