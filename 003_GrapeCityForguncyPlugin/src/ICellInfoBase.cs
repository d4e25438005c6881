namespace GrapeCity.Forguncy.Plugin
{
    /// <summary>
    /// 设计器和服务端提供给插件的单元格的信息
    /// </summary>
    public interface ICellInfoBase
    {
        /// <summary>
        /// 获取该对象所在的表格信息
        /// 返回null表示非表格内对象
        /// </summary>
        IListViewInfo ListViewInfo { get; }

        /// <summary>
        /// 获取该对象的公式引用对象
        /// </summary>
        /// <param name="rowRelative">行引用（相对引用）</param>
        /// <param name="columnRelative">列引用（相对引用）</param>
        /// <returns></returns>
        IFormulaReferObject GetFormulaReferObject(bool rowRelative = true, bool columnRelative = true);

        /// <summary>
        /// 获取绑定信息
        /// </summary>
        IBindingInfo BindingInfo { get; }

        /// <summary>
        /// 对象所在页面名
        /// </summary>
        string PageName { get; }

        /// <summary>
        /// 当前设计器上看到的该对象位于的行
        /// </summary>
        int RowIndex { get; }

        /// <summary>
        /// 当前设计器上看到的该对象位于的列
        /// </summary>
        int ColumnIndex { get; }

        /// <summary>
        /// 行合并跨度
        /// </summary>
        int RowSpan { get; }

        /// <summary>
        /// 列合并跨度
        /// </summary>
        int ColumnSpan { get; }

    }

    /// <summary>
    /// 公式引用对象
    /// </summary>
    public interface IFormulaReferObject
    {
        /// <summary>
        /// Tells whether the reference is an ordinary formula reference; otherwise
        /// GetGenerateCellInfo locates the cell.
        /// </summary>
        bool IsNormalFormula();
        string PageName { get; }

        GenerateCellInfo GetGenerateCellInfo();
    }
}
