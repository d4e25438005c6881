/*
 * Lets a command report which database connection strings it will update in a given context.
 */
using System.Collections.Generic;

namespace GrapeCity.Forguncy.Commands
{
    public interface IUpdateDatabaseCommand
    {
        IEnumerable<string> GetUpdatingDatabaseConnectionStrings(IServerCommandExecuteContext context);
    }
}
