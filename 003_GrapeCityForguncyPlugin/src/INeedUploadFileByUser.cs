using System.Collections.Generic;

namespace GrapeCity.Forguncy.Plugin
{
    /// <summary>
    /// 插件需要上传文件
    /// 实现此接口的类, 在拷贝文稿或者导入导出文稿时会做相应的上传文件处理
    /// 一般通过FileUploadContext获取上传文件路径相关信息
    /// </summary>
    public interface INeedUploadFileByUser
    {
        /// <summary>
        /// 导入文稿时插件需要上传文件到本地目录
        /// </summary>
        /// <returns></returns>
        List<FileCopyInfo> GetAllFileSourceAndTargetPathsWhenImportForguncyFile(IFileUploadContext context);

        /// <summary>
        /// 编辑器保存时插件需要上传文件到本地目录
        /// </summary>
        /// <returns>uploadFileInfo</returns>
        FileUploadInfo GetUploadFileInfosWhenSaveFile(IFileUploadContext context);
    }
}
