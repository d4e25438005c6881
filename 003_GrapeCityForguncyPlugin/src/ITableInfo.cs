/*
 * Describes a data table by name, `ForguncyTableType`, workflow settings and columns; each column
 * reports its name, its kind (binding, formula or statistics) and its `ForguncyTableColumnType`.
 */
using System.Collections.Generic;

namespace GrapeCity.Forguncy.Plugin
{
    public interface ITableInfo
    {
        string TableName { get; }

        /// <summary>
        /// 该表格对应的所有的列
        /// </summary>
        IEnumerable<IColumnInfo> Columns { get; }

        /// <summary>
        /// 工作流信息
        /// </summary>
        IWorkflowInfo WorkflowInfo { get; }

        /// <summary>
        /// 表格类型
        /// </summary>
        ForguncyTableType TableType { get; }

    }
    public interface IColumnInfo
    {
        string ColumnName
        {
            get;
        }

        TableColumnKind ColumnKind { get; }

        ForguncyTableColumnType ColumnType { get; }
    }
}
