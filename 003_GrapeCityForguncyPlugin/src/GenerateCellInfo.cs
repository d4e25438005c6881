/*
 * Lets a plugin name the cells that must always be generated, each given by page name and row and
 * column index; `IFormulaReferObject.GetGenerateCellInfo` returns the same shape.
 */
using System.Collections.Generic;

namespace GrapeCity.Forguncy.Plugin
{
    /// <summary>
    /// 提供需要强制生成的单元格
    /// </summary>
    public interface IForceGenerateCell
    {
        /// <summary>
        /// 获取所有需要强制生成的单元格
        /// </summary>
        /// <returns></returns>
        IEnumerable<GenerateCellInfo> GetForceGenerateCells();
    }

    public class GenerateCellInfo
    {
        public string PageName { get; set; }

        public int RowIndex { get; set; }

        public int ColumnIndex { get; set; }
    }
}
