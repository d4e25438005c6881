using System;

namespace GrapeCity.Forguncy.CellTypes
{
    /// <summary>
    /// Combinable flags. AllListView equals 0x3.
    /// </summary>
    [Flags]
    public enum ListViewScope
    {
        None = 0x0,

        /// <summary>
        /// 只在PC页面的列表视图中
        /// </summary>
        ListViewInPCPage = 0x1,

        /// <summary>
        /// 只在移动端页面的列表视图中
        /// </summary>
        ListViewInMobilePage = 0x2,

        /// <summary>
        /// 所有列表视图
        /// </summary>
        AllListView = ListViewInPCPage | ListViewInMobilePage
    }
}
