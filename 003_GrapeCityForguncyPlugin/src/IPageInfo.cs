namespace GrapeCity.Forguncy.Plugin
{
    /// <summary>
    /// 页面信息
    /// </summary>
    public interface IPageInfo
    {
        /// <summary>
        /// 页面名
        /// </summary>
        string PageName { get; }

        /// <summary>
        /// 是否为母版页
        /// </summary>
        bool IsMasterPage { get; }

        /// <summary>
        /// 是否为移动端页面
        /// </summary>
        bool IsMobilePage { get; }

        /// <summary>
        /// 是否为内置页面
        /// </summary>
        bool IsBuiltInPage { get; }
    }
}
