/*
 * Services handed to a server command while it runs: data access, the HTTP context, export, mail,
 * keyword and formula evaluation, parameters, user info, logging and the app's base URL. It can
 * also run further command lists, or another server command by name, each in sync and
 * Task-returning forms, so a command can nest execution inside its own.
 */
using System.Threading.Tasks;
using GrapeCity.Forguncy.ServerApi;
using Microsoft.AspNetCore.Http;
using System.Collections.Generic;
using System.ComponentModel;

namespace GrapeCity.Forguncy.Commands
{
    public interface IServerCommandExecuteContext
    {
        IDataAccess DataAccess { get; }

        HttpContext Context { get; }

        IExportHelper ExportHelper { get; }

        string SendMail(string fromAddress, List<string> toList, string title, string content);

        [EditorBrowsable(EditorBrowsableState.Never)]
        Task<string> SendMailAsync(string fromAddress, List<string> toList, string title, string content);

        [EditorBrowsable(EditorBrowsableState.Never)]
        Task<EmailSetting> GetCurrentEmailSettingAsync();

        string ReplaceKeyWord(string value);

        object EvaluateFormula(object value);

        object EvaluateQueryConditionValueFormula(object queryCondition);

        IDictionary<string, object> Parameters { get; }

        ExecuteResult ExecuteCommands(List<Command> commands);

        Task<ExecuteResult> ExecuteCommandsAsync(List<Command> commands);

        /// <summary>
        /// The context the named command runs under is passed explicitly.
        /// </summary>
        ExecuteResult ExecuteServerCommands(string serverCommandName, IServerCommandExecuteContext dataContext);

        Task<ExecuteResult> ExecuteServerCommandsAsync(string serverCommandName, IServerCommandExecuteContext dataContext);

        IUserInfos UserInfos { get; }

        ILog Log { get; }

        string CurrentServerCommandName { get; }

        string AppBaseUrl { get; }
    }
}
