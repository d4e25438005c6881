namespace GrapeCity.Forguncy.Plugin
{
    /// <summary>
    /// 服务器端认证模式
    /// </summary>
    public enum AuthenticationMode
    {
        /// <summary>
        /// Windows集成
        /// </summary>
        Windows = 1,
        /// <summary>
        /// Forms模式
        /// </summary>
        Forms = 3,

        /// <summary>
        /// 安全提供程序模式
        /// </summary>
        SecurityProvider = 4
    }
}
