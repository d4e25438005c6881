/*
 * Carries a table name and the columns an object uses from it, so callers can check those uses
 * against the table's structure; `IReferenceTable` returns these inside `LocatedObject`.
 */
using System;
using System.Collections.Generic;

namespace GrapeCity.Forguncy.Plugin
{
    /// <summary>
    /// 表结构检测信息相关类
    /// 这是由插件、公式、计算表达式提供者
    /// 提供的结构信息，从而判断该项
    /// 与表结构是否冲突
    /// </summary>

    public class TableCheckInfo
    {
        public TableCheckInfo(string tableName)
        {
            this.TableName = tableName;
            this.ColumnNames = new List<string>();
        }

        [Obsolete]
        public static string IndicateStringSeperator = "->";

        /// <summary>
        /// 表名
        /// </summary>
        public string TableName
        {
            get;
            private set;
        }

        /// <summary>
        /// 表名所用的列
        /// </summary>
        public IList<string> ColumnNames
        {
            // The list can be replaced through this setter; `AddColumns` appends to whichever list
            // is current.
            get;
            set;
        }

        /// <summary>
        /// 添加该表使用的列
        /// </summary>
        public void AddColumns(params string[] fields)
        {
            // A null array is ignored, but null entries inside it are still added, and duplicates
            // are kept.
            if (fields == null)
            {
                return;
            }
            foreach (var field in fields)
            {
                this.ColumnNames.Add(field);
            }
        }
    }
}
