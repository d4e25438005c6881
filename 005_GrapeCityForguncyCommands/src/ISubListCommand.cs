/*
 * Exposes the single list of commands a command holds.
 */
using System.Collections.Generic;

namespace GrapeCity.Forguncy.Commands
{
    public interface ISubListCommand
    {
        List<Command> CommandList { get; }
    }
}
