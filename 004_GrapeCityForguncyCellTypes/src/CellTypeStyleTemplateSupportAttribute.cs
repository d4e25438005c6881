using System.Collections.Generic;

namespace GrapeCity.Forguncy.CellTypes
{
	/// <summary>
	/// 标记一个单元格类型是否支持单元格样式模版功能
	/// </summary>
	public abstract class CellTypeStyleTemplateSupportAttribute : System.Attribute
	{
		/// <summary>
		/// 模版类型支持什么部分
		/// </summary>
		public abstract List<TemplatePart> TemplateParts { get; }
		/// <summary>
		/// 预设样式
		/// </summary>
		public abstract List<CellTypeStyleTemplate> PresetTemplates { get; }

		/// <summary>
		/// 模版预览高度
		/// </summary>
		public virtual double PreviewHeight => 24;

		/// <summary>
		/// 模版预览宽度
		/// </summary>
		public virtual double PreviewWidth => 80;

		/// <summary>
		/// 单元格类型样式模版 默认的模版
		/// 如果一个单元格找不到对应的模版
		/// 就会用这个模版
		/// </summary>
		public abstract string DefaultTemplateKey { get; }
	}

}
