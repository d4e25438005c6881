using System;

namespace GrapeCity.Forguncy.Plugin
{
    /// <summary>
    /// 表格项目类型
    /// </summary>
    public enum ForguncyTableColumnType
    {
        /// <summary>
        /// 文本
        /// </summary>
        Text,

        /// <summary>
        /// 整数
        /// </summary>
        Int,

        /// <summary>
        /// 小数
        /// </summary>
        Decimel,

        /// <summary>
        /// 日期时间
        /// </summary>
        DateTime,

        /// <summary>
        /// 时间
        /// </summary>
        Time,

        /// <summary>
        /// 布尔
        /// </summary>
        Bool,

        /// <summary>
        /// 用户
        /// </summary>
        User,

        /// <summary>
        /// 图片
        /// </summary>
        Image,
        
        /// <summary>
        /// 文件（附件）
        /// </summary>
        Attachment,
    }
}
