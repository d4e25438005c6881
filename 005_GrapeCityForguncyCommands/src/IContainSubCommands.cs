/*
 * Exposes a command's nested commands as a sequence of command lists.
 */
using System.Collections.Generic;

namespace GrapeCity.Forguncy.Commands
{
    public interface IContainSubCommands
    {
        IEnumerable<List<Command>> EnumSubCommands();
    }
}
