using System;

namespace GrapeCity.Forguncy.CellTypes
{
	/// <summary>
	/// Each state is its own bit, so a part can support several at once: Normal | Hover is 0x03.
	/// </summary>
	[Flags]
	public enum CellStates
	{
		/// <summary>
		/// 正常
		/// </summary>
		Normal = 0x01,
		/// <summary>
		/// 悬浮
		/// </summary>
		Hover = 0x02,
		/// <summary>
		/// 激活
		/// </summary>
		Active = 0x04,
		/// <summary>
		/// 焦点
		/// </summary>
		Focus = 0x08,
		/// <summary>
		/// 不可用
		/// </summary>
		Disable = 0x10,
		/// <summary>
		/// 选中
		/// </summary>
		Selected = 0x20,
	}
}
