/*
 * Reports each table, with the columns used from it, as a located `TableCheckInfo`, and lets
 * callers rename a table, or a column within a named table, inside the object.
 */
using System.Collections.Generic;

namespace GrapeCity.Forguncy.Plugin
{
    /// <summary>
    /// 表格引用
    /// </summary>
    public interface IReferenceTable
    {
        /// <summary>
        /// 返回存在的对表格的引用
        /// </summary>
        /// <returns></returns>
        IEnumerable<LocatedObject<TableCheckInfo>> GetTableInfo(LocationIndicator location);

        void RenameTableName(string oldName, string newName);

        void RenameTableColumnName(string tableName, string oldName, string newName);
    }
}
