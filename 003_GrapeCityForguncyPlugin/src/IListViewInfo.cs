/*
 * Describes a list view on a page by its name, its bound table and whether rows may be added,
 * edited or deleted; the designer-time variant also enumerates its template and column header
 * cells as `ICellInfoBase`.
 */
using System.Collections.Generic;

namespace GrapeCity.Forguncy.Plugin
{
    public interface IListViewInfo
    {
        string ListViewName { get; }

        string BindingTableName { get; }

        bool AllowAddNewRow
        {
            get;
        }

        bool AllowEditRow
        {
            get;
        }

        bool AllowDeleteRow
        {
            get;
        }
    }

    /// <summary>
    /// 设计期的表格
    /// </summary>
    public interface IListViewInfoDesigner : IListViewInfo
    {
        /// <summary>
        /// 枚举所有的模板项目
        /// </summary>
        IEnumerable<ICellInfoBase> EnumAllTemplateCells();

        /// <summary>
        /// 枚举所有的列头
        /// </summary>
        IEnumerable<ICellInfoBase> EnumAllColumnHeaderCells();
    }
}
