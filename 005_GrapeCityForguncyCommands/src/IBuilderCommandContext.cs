/*
 * Declares the builder-side context given to command code: the command's own cell, cell lookup by
 * page position or formula reference, a query-condition window, and showing or hiding the command
 * dialog.
 */
using GrapeCity.Forguncy.Plugin;

namespace GrapeCity.Forguncy.Commands
{
    public interface IBuilderCommandContext: IBuilderContextBase
    {
        bool IsShareCommandMode { get; }
        ICommandCellInfo CommandCell { get; }

        ICommandCellInfo GetCell(string pageName, int row, int column);

        ICommandCellInfo GetCell(IFormulaReferObject obj);

        IQueryConditionWindow GetQueryConditionWindow(object queryCondition, string tableName, bool allowSelectTable);

        void HideCommandDialog();

        void ShowCommandDialog();
    }
}
