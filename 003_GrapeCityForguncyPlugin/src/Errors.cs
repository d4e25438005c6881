using System.Collections.Generic;

namespace GrapeCity.Forguncy.Plugin
{
    /// <summary>
    /// 错误类
    /// </summary>
    public class ForguncyErrorInfo
    {
        /// <summary>
        /// 错误类型
        /// </summary>
        public ForguncyErrorType ErrorType { get; set; }

        /// <summary>
        /// 错误信息
        /// </summary>
        public string Message { get; set; }

        
    }
    
    /// <summary>
    /// 文件复制路径
    /// </summary>
    public class FileCopyInfo
    {
        /// <summary>
        /// 源路径
        /// </summary>
        public string SourceFileFolder { get; set; }

        /// <summary>
        /// 源文件名
        /// </summary>
        public string SourceFileName { get; set; }

        /// <summary>
        /// 目标路径
        /// </summary>
        public string TargetFileFolder { get; set; }

        /// <summary>
        /// 目标文件名
        /// </summary>
        public string TargetFileName { get; set; }
    }

    /// <summary>
    /// 上传文件信息
    /// </summary>
    public class FileUploadInfo
    {
        /// <summary>
        /// The list is created here and has a private setter, so callers always add to it and never
        /// find it null.
        /// </summary>
        public FileUploadInfo()
        {
            AllUsedUploadFilePaths = new List<string>();
        }

        /// <summary>
        /// 文件存储的目录
        /// </summary>
        public string UploadFileFolder { get; set; }

        /// <summary>
        /// 所有使用到的上传文件路径
        /// </summary>
        public List<string> AllUsedUploadFilePaths { get; private set; }
    }
}
