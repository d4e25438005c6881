using System.Collections.Generic;
using System.Drawing.Drawing2D;
using GrapeCity.Forguncy.Commands;
using GrapeCity.Forguncy.Plugin;

namespace GrapeCity.Forguncy.CellTypes
{
	/// <summary>ForguncyPageKind枚举指示设计器当前处在哪种编辑状态下</summary>
	public enum ForguncyPageKind
	{
        /// <summary>正常PC页</summary>
        NormalPCPage = 0,
        /// <summary>正常移动页</summary>
        NormalMobilePage = 1,
        /// <summary>正常母版页</summary>
        MasterPCPage = 2,
        /// <summary>移动母版页</summary>
        MasterMobilePage = 3,
	}

	/// <summary>ForguncyAuthenticationMode指示应该使用哪种（在线）身份验证模式</summary>
	public enum ForguncyAuthenticationMode
	{
        /// <summary>Windows 身份验证</summary>
		Windows = 1,
        /// <summary>表单身份验证</summary>
		Forms = 2,
	}

	/// <summary>
	/// 带有命令的单元格类型
	/// </summary>
	public interface ICommandCellType
	{
		/// <summary>
		/// The commands a cell holds. CommandExcuteKind says whether they run on a click or when
		/// the cell value changes.
		/// </summary>
		List<Command> CommandList { get; set; }
		CommandExcuteKind CommandExcuteKind { get; }
	}

	/// <summary>
	/// CommandExcuteKind用于定义单元格触发时类型
	/// </summary>
	public enum CommandExcuteKind
	{
		/// <summary>点击</summary>
		Click,
		/// <summary>值变化时</summary>
		OnValueChanged,
	}

	/// <summary>
	/// IStaticValueCellType 非数据绑定作用下用于计算基础数据的接口
	/// </summary>
	public interface IStaticValueCellType
	{
		/// <summary>
		/// 获取自定义值
		/// </summary>
		object CellCustomValue { get; }
	}

	/// <summary>
	/// 获取附加属性接口
	/// </summary>
	public interface IAttachedInfo
	{
		/// <summary>
		/// Binding information attached to the cell, read-only through this interface.
		/// </summary>
		IBindingInfo BindingInfo { get; }
	}



}
