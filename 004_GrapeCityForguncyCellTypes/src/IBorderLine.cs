namespace GrapeCity.Forguncy.CellTypes
{
	/// <summary>
	/// 边框线
	/// </summary>
	public interface IBorderLine
	{
		/// <summary>
		/// 边框颜色
		/// </summary>
		string ColorStr { get; }

		/// <summary>
		/// 边框样式
		/// </summary>
		ForguncyBorderLineStyle Style { get; }
	}
}
