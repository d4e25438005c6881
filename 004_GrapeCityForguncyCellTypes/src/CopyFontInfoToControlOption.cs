/*
 * Flag set that chooses which pieces of a cell's text formatting are copied onto a control. Normal
 * bundles font, decoration and both alignments (0x0F), and All adds wrap, indent and text (0x7F).
 */
using System;

namespace GrapeCity.Forguncy.CellTypes
{
    /// <summary>
    /// Flags lets members combine bitwise, so Normal | Wrap is 0x1F.
    /// </summary>
    [Flags]
    public enum CopyFontInfoToControlOption
    {
        /// <summary>复制文本属性</summary>
        FontInfo = 0x01, //复制文本属性
        /// <summary>复制文本样式</summary>
        TextDecoration = 0x02, //复制文本样式
        /// <summary>复制文本垂直对齐方式</summary>
        VerticalAlignment = 0x04, //复制文本垂直对齐方式
        /// <summary>复制文本水平对齐方式</summary>
        HorizontalAlignment = 0x08,
        /// <summary>复制文本折行属性</summary>
        Wrap = 0x010,
        /// <summary>复制文本缩进，前面的空格保持不变</summary>
        Indent = 0x020,
        /// <summary>复制文本内容</summary>
        Text = 0x040,
        /// <summary>使用默认的复制动作：字体，文本样式，对齐方式</summary>
        Normal = FontInfo | TextDecoration | VerticalAlignment | HorizontalAlignment,
        /// <summary>复制字体，样式，对齐方式，折行，缩进，内容的所有属性</summary>
        All = FontInfo | TextDecoration | VerticalAlignment | HorizontalAlignment | Wrap | Indent | Text,
    }
}
