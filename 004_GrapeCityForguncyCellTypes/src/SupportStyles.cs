using System;

namespace GrapeCity.Forguncy.CellTypes
{
    /// <summary>
    /// There is no zero member, so an empty combination has no name. Each value is its own bit, and
    /// the next free one is 0x4000.
    /// </summary>
    [Flags]
    public enum SupportStyles
    {
        /// <summary>
        /// 支持背景色
        /// </summary>
        BackgroundColor = 0x01,

        /// <summary>
        /// 支持背景色渐变
        /// </summary>
        BackgroundGradient =0x02,

        /// <summary>
        /// 支持前景色
        /// </summary>
        ForegroundColor =0x04,

        /// <summary>
        /// 支持边框
        /// </summary>
        Border =0x08,

        /// <summary>
        /// 支持内边框
        /// </summary>
        InnerBorder = 0x10,

        /// <summary>
        /// 支持边框圆角
        /// </summary>
        RoundedCorner =0x20,

        /// <summary>
        /// 支持阴影
        /// </summary>
        Shadow = 0x40,

        /// <summary>
        /// 支持边距
        /// </summary>
        Padding = 0x80,

        /// <summary>
        /// 支持水平对齐
        /// </summary>
        HorizontalAlignment =0x100,

        /// <summary>
        /// 支持垂直对齐
        /// </summary>
        VerticalAlignment = 0x200,

        /// <summary>
        /// 支持透明度
        /// </summary>
        Opacity = 0x400,

        /// <summary>
        /// 支持粗体
        /// </summary>
        Bold = 0x800,

        /// <summary>
        /// 支持斜体
        /// </summary>
        Italic =0x1000,

        /// <summary>
        /// 支持冻结线颜色
        /// </summary>
        FrozenlineColor = 0x2000
    }
}
