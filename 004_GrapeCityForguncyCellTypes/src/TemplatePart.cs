/*
 * Describes one stylable part of a cell type by name, along with the states and style kinds it
 * supports.
 */
namespace GrapeCity.Forguncy.CellTypes
{
	/// <summary>
	/// 模板样式类
	/// </summary>
	public class TemplatePart
	{
		public TemplatePart()
		{
			// By default the Disable and Selected states are left out. InnerBorder, both
			// alignments and FrozenlineColor are also left out of the style flags.
			SupportStates = CellStates.Normal | CellStates.Hover | CellStates.Active | CellStates.Focus;
      SupportStyles = SupportStyles.BackgroundColor | SupportStyles.BackgroundGradient | SupportStyles.ForegroundColor | SupportStyles.Border
			                | SupportStyles.RoundedCorner | SupportStyles.Shadow | SupportStyles.Padding | SupportStyles.Opacity |  SupportStyles.Bold | SupportStyles.Italic;
		}

		/// <summary>
		/// 模板名称
		/// </summary>
		public string Name { get; set; }
		/// <summary>
		/// 部件支持的状态
		/// </summary>
		public CellStates SupportStates { get; set; }
		/// <summary>
		/// 部件支持的样式
		/// </summary>
		public SupportStyles SupportStyles { get; set; }
	}
}
