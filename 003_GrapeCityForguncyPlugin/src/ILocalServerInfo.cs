namespace GrapeCity.Forguncy.Plugin
{
    /// <summary>
    /// 本地服务器信息接口
    /// </summary>
    public interface ILocalServerInfo
    {
        /// <summary>
        /// 端口号
        /// </summary>
        int PortNumber { get; }

        /// <summary>
        /// 主机地址
        /// </summary>
        string HostAddress { get; }
    }
}
