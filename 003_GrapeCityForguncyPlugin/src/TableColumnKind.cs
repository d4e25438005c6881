namespace GrapeCity.Forguncy.Plugin
{
    /// <summary>
    /// 列的种类
    /// </summary>
    public enum TableColumnKind
    {
        /// <summary>
        /// 绑定列
        /// </summary>
        BindingColumn,

        /// <summary>
        /// 公式列
        /// </summary>
        FormulaColumn,

        /// <summary>
        /// 统计列
        /// </summary>
        StatisticsColumn,
    }
}
