using System.Collections.Generic;

namespace GrapeCity.Forguncy.ServerApi
{
    /// <summary>
    /// 表示后台功能中和邮件相关发送功能的接口
    /// </summary>
    public interface IEmailSender
    {
        /// <summary>
        /// 发送邮件
        /// </summary>
        /// <param name="from">发送邮件的邮箱地址</param>
        /// <param name="to">接收邮件的邮箱地址</param>
        /// <param name="title">邮件的标题</param>
        /// <param name="content">邮件的正文，注意转义特殊字符</param>
        /// <returns>发送邮箱的结果信息描述</returns>
        string SendEmail(string from, string to, string title, string content);

        /// <summary>
        /// 发送邮件
        /// </summary>
        /// <param name="from">发送邮件的邮箱地址</param>
        /// <param name="to">接收邮件的邮箱地址列表</param>
        /// <param name="title">邮件的标题</param>
        /// <param name="content">邮件的正文，注意转义特殊字符</param>
        /// <returns>发送邮箱的结果信息描述</returns>
        string SendEmail(string from, List<string> to, string title, string content);
    }
}
