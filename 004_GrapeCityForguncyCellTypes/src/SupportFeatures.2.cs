using System;

namespace GrapeCity.Forguncy.CellTypes
{
    /// <summary>
    /// Combinable flags. AllowSetFormat is a composite, so checking for it with HasFlag needs both
    /// format bits set.
    /// </summary>
    [Flags]
    public enum SupportFeatures
    {
        None = 0,

        /// <summary>
        /// 支持设置标签页顺序
        /// </summary>
        AllowSetTabOrder = 0x01,

        /// <summary>
        /// 支持格式化，指普通单元格
        /// </summary>
        AllowSetFormatInNormalCell = 0x02,

        /// <summary>
        /// 支持格式化，指列表视图
        /// </summary>
        AllowSetFormatInListview = 0x04,

        /// <summary>
        /// 支持设置格式化
        /// 表示支持格式化，设置 AllowSetFormatInNormalCell AllowSetFormatInListview
        /// </summary>
        AllowSetFormat = AllowSetFormatInNormalCell | AllowSetFormatInListview,

        /// <summary>
        /// Equals 0x07, all three single bits. AllowSetFormat is already included in it.
        /// </summary>
        All = AllowSetTabOrder | AllowSetFormatInNormalCell | AllowSetFormatInListview
    }
}
