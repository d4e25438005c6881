/*
 * Declares an editor that holds a command and reports whether it validates.
 */
using GrapeCity.Forguncy.Plugin;

namespace GrapeCity.Forguncy.Commands
{
    public interface ICommandEditor
    {
        Command Command { get; set; }

        bool Validate();
    }
}
