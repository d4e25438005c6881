namespace GrapeCity.Forguncy.Plugin
{
    /// <summary>
    /// 错误类型
    /// </summary>
    public enum ForguncyErrorType
    {
        /// <summary>
        /// 错误
        /// </summary>
        Error,

        /// <summary>
        /// 警告
        /// </summary>
        Warning,
    }
}
