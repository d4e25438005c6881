/*
 * Describes a table's workflow: whether it is enabled and the names of its states.
 */
using System.Collections.Generic;

namespace GrapeCity.Forguncy.Plugin
{
    public interface IWorkflowInfo
    {
        /// <summary>
        /// 是否开启工作流
        /// </summary>
        bool IsEnabled { get; }

        /// <summary>
        /// 工作流状态列表
        /// </summary>
        IEnumerable<string> StateList
        {
            get;
        }
    }
}
