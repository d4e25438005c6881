using Microsoft.AspNetCore.Http;
using System.ComponentModel;

namespace GrapeCity.Forguncy.ServerApi
{
    /// <summary>
    /// 表示后台代码可使用的结构，包括数据库操作，用户操作，上下文。所有的属性由系统赋值，在服务器方法中使用
    /// </summary>
    public class ForguncyApi
    {
        /// <summary>
        /// 数据库操作辅助类
        /// </summary>
        public IDataAccess DataAccess { get; set; }

        /// <summary>
        /// 当前HTTP请求的上下文
        /// </summary>
        public HttpContext Context { get; set; }

        /// <summary>
        /// SendEmail 表示邮件发送者。
        /// </summary>
        public IEmailSender EmailSender { get; set; }

        /// <summary>
        /// 用户和角色相关的操作类
        /// </summary>
        public IUserInfos UserInfos { get; set; }

        /// <summary>
        /// 服务器功能中的存储位置设置里设置的自定义单元格类型文件存放的目录名称
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public string ServerUserCustomCellTypeFilesFolderName { get; set; }
    }
}
