using System.ComponentModel;

namespace GrapeCity.Forguncy.Plugin
{
    /// <summary>
    /// 一般通过FileUploadContext获取上传文件路径相关信息
    /// </summary>
    public interface IFileUploadContext
    {
        /// <summary>
        /// 源文稿所在文件夹, 绝对路径
        /// </summary>
        string SourceDocumentFolder { get; }

        /// <summary>
        /// 获取用户上传图片的相对路径
        /// </summary>
        /// <param name="baseFolder">这个相对路径的基础路径</param>
        /// <returns></returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        string GetForguncyUploadImagesRelativePath(string baseFolder);

        /// <summary>
        /// 获取上传图片文件夹的本地路径
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        string GetForguncyUploadImagesFolderLocalPath();

        /// <summary>
        /// 获取用户上传文件的相对路径
        /// </summary>
        /// <param name="baseFolder">这个相对路径的基础路径</param>
        /// <returns></returns>
        string GetForguncyUploadFilesRelativePath(string baseFolder);

        /// <summary>
        /// 获取上传文件夹的本地路径
        /// </summary>
        string GetForguncyUploadFilesFolderLocalPath();

        /// <summary>
        /// 获取报表模板的相对路径
        /// </summary>
        /// <param name="baseFolder">这个相对路径的基础路径</param>
        /// <returns></returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        string GetForguncyUserTemplateRelativePath(string baseFolder);

        /// <summary>
        /// 获取报表模板文件夹的本地路径
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        string GetForguncyUserTemplateFolderLocalPath();
    }
}
