/*
 * Task-returning counterpart of the synchronous server execution interface.
 */
using System.Threading.Tasks;

namespace GrapeCity.Forguncy.Commands
{
    public interface ICommandExecutableInServerSideAsync
    {
        Task<ExecuteResult> ExecuteAsync(IServerCommandExecuteContext dataContext);
    }
}
