using System;

namespace GrapeCity.Forguncy.CellTypes
{
	/// <summary>
	/// None is zero, so HasFlag(None) is always true. Test KeepBorderWhenMerge with HasFlag or a
	/// mask.
	/// </summary>
	[Flags]
	public enum DisplayBehaviour
	{
        /// <summary>
        /// 无
        /// </summary>
        None = 0,
		/// <summary>
		/// 合并单元格时保留框线
		/// </summary>
		KeepBorderWhenMerge = 0x01,
	}
}
