/*
 * Declares an editor with a command scope it can read and set.
 */
namespace GrapeCity.Forguncy.Commands
{
    public interface ICommandScopeCommandEditor
    {
        CommandScope CommandScope { get; set; }

    }
}
