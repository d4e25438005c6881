using System;

namespace GrapeCity.Forguncy.CellTypes
{
	/// <summary>
	/// SupportFeatures 枚举集合右键菜单的特性
	/// Combinable flags. AllowSetFormat is a composite, so checking for it with HasFlag needs both
	/// format bits set. AllowSetTabOrder, AllowSetFormatInNormalCell and AllowSetFormatInListview share
	/// bits 1, 2 and 4 with ExpressionWizard, DataSourceBuilder and BindingWizard, so each reads as its twin.
	/// </summary>
	[Flags]
	public enum SupportFeatures
	{
		/// <summary>表达式向导</summary>
		ExpressionWizard = 1,
		/// <summary>数据源</summary>
		DataSourceBuilder = 2,
		/// <summary>绑定向导</summary>
		BindingWizard = 4,
		/// <summary>命令调用向导</summary>
		CommandBuilder = 8,
		/// <summary>查询向导</summary>
		QueryBuilder = 16,
		/// <summary>排序向导</summary>
		SortBuilder = 32,
		/// <summary>单元格引用</summary>
		CellReferencing = 64,
		/// <summary>值来源绑定向导</summary>
		ValueFormBinding = 128,
		/// <summary>依赖值</summary>
		DependedValues = 256,
		/// <summary>添加匹配条件</summary>
		AddMatchCondition = 512,
		/// <summary>添加必无匹配条件</summary>
		AddMustNotMatchCondition = 1024,
		/// <summary>添加正则匹配条件</summary>
		AddRegexMatchCondition = 2048,
		/// <summary>无</summary>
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
