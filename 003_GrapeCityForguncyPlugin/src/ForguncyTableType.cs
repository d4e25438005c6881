namespace GrapeCity.Forguncy.Plugin
{
    /// <summary>
    /// 表格类型
    /// </summary>
    public enum ForguncyTableType
    {
        /// <summary>
        /// 内置表
        /// </summary>
        BuiltInTable,

        /// <summary>
        /// 已连接的外部表
        /// </summary>
        LinkedTable,

        /// <summary>
        /// 复制的外部表到内置表
        /// </summary>
        BuiltInCopyExternalTable,

        /// <summary>
        /// 内置自定义视图
        /// </summary>
        BuiltInCustomView,

        /// <summary>
        /// 用户信息视图
        /// </summary>
        BuiltInUserInfoView,

        /// <summary>
        /// 工作流历史视图
        /// </summary>
        BuiltInWorkflowHistoryView,


        /// <summary>
        /// Appended last so the existing members keep their numeric values.
        /// </summary>
        LinkedView,
    }
}
