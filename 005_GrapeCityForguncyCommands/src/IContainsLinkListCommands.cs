/*
 * Implemented by a command that heads an inner chain of commands; the enumeration yields every
 * node of that chain except the head itself.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace GrapeCity.Forguncy.Commands
{
    /// <summary>
    /// 表示某一个命令包含一个命令链，除却显示扣上除了该命令后面的链还存在内部的的命令链的命令实现
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public interface IContainsLinkListCommands
    {
        IEnumerable<Command> EnumAllNodesExceptHead();
    }
}
