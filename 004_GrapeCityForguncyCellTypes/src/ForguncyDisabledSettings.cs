using System;

namespace GrapeCity.Forguncy.CellTypes
{
	/// <summary>ForguncyDisabledSettings枚举用于定义在哪些状态下这些属性面板关闭</summary>
	[Flags]
	public enum ForguncyDisabledSettings
	{
        /// <summary>顶端对齐</summary>
		TopAlignment = 1,
		/// <summary>垂直居中</summary>
		MiddleAlignment = 2,
		/// <summary>底端对齐</summary>
		BottomAlignment = 4,
		/// <summary>左对齐</summary>
		LeftAlignment = 8,
		/// <summary>水平居中</summary>
		CenterAlignment = 16,
		/// <summary>右对齐</summary>
		RightAlignment = 32,
		/// <summary>字形加粗</summary>
		Bold = 64,
		/// <summary>字形倾斜</summary>
		Italic = 128,
		/// <summary>下划线</summary>
		Underline = 256,
		
	}
}
