/*
 * Declares a window that also exposes a query condition, typed as object.
 */
namespace GrapeCity.Forguncy.Commands
{
    public interface IQueryConditionWindow: IWindow
    {
        object QueryCondition { get; }
    }
}
