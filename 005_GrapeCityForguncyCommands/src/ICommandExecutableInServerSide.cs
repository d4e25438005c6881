/*
 * Implemented by commands that run synchronously on the server, returning an ExecuteResult.
 */
namespace GrapeCity.Forguncy.Commands
{
    public interface ICommandExecutableInServerSide
    {
        ExecuteResult Execute(IServerCommandExecuteContext dataContext);
    }
}
