using System;

namespace GrapeCity.Forguncy.CellTypes
{
	/// <summary>
	/// 支持的模板样式
	/// </summary>
	[Flags]
	public enum SupportStyles
	{
		/// <summary>
		/// Bit flags, combined with |. TemplatePart turns on all ten by default.
		/// </summary>
		BackgroundColor =0x001,
		ForegroundColor =0x002,
		BackgroundGradient = 0x004,
		Border = 0x008,
		RoundedCorner = 0x010,
		Shadow = 0x020,
		Padding = 0x040,
		Opacity = 0x080,
		Bold = 0x100,
		Italic = 0x200
	}
}
