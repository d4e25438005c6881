/*
 * Exposes what a cell is bound to, as table and column names; `ICellInfoBase.BindingInfo` returns
 * it, and `IsByteArray` is hidden from editor completion.
 */
using System.ComponentModel;

namespace GrapeCity.Forguncy.Plugin
{
    public interface IBindingInfo
    {
        string TableName
        {
            get;
        }

        string ColumnName
        {
            get;
        }

        string GetLastTableName();

        string GetLastColumnName();

        [EditorBrowsable(EditorBrowsableState.Never)]
        bool IsByteArray { get; }

        string GetExtendColumnName();
    }
}
