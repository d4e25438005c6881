/*
 * Bit flags naming where a command may run; each composite is a sum of distinct powers of two, so
 * scopes combine and test with bitwise operators.
 */
using System;

namespace GrapeCity.Forguncy.Commands
{
    /// <summary>
    /// 表示命令所影响的作用域
    /// </summary>
    [Flags]
    public enum CommandScope
    {
        Cell = 1,

        ListView = 2,

        PageLoad = 4,

        Workflow = 8,

        Notification = 16,

        ShareCommand = 32,

        ServerSide = 64,

        TaskSchedule = 128,

        /// <summary>
        /// 所有带有服务端执行的环境
        /// </summary>
        ExecutableInServer = ServerSide + TaskSchedule,

        All = Cell + ListView + PageLoad + Workflow + Notification + ShareCommand + ServerSide + TaskSchedule,

        /// <summary>
        /// 所有作用域但不包括通知
        /// </summary>
        NoneNotification = Cell + ListView + PageLoad + Workflow + ShareCommand + ServerSide + TaskSchedule
    }
}
