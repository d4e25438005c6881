/*
 * Outcome a server-side command returns: an error code, a message, log text, whether the result
 * may be written to the response, and how the enclosing flow proceeds.
 */
using System.ComponentModel;

namespace GrapeCity.Forguncy.Commands
{
    /// <summary>
    /// 命令执行的结果
    /// </summary>
    public class ExecuteResult
    {
        [DefaultValue(-112123345)]
        public int ErrCode { get; set; }

        [DefaultValue(null)]
        public string Message { get; set; }

        [DefaultValue(true)]
        public bool AllowWriteResultToResponse { get; set; } = true;

        [DefaultValue(ProcessControl.Continue)]
        public ProcessControl ProcessControl { get; set; }

        [DefaultValue("")]
        public string Log { get; set; } = "";

    }

}
