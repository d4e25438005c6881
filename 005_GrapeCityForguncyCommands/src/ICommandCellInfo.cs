using GrapeCity.Forguncy.Plugin;

namespace GrapeCity.Forguncy.Commands
{
    /// <summary>
    /// The cell information that a command builder gets from IBuilderCommandContext.
    /// </summary>
    public interface ICommandCellInfo : ICellInfoBase
    {
    }
}
