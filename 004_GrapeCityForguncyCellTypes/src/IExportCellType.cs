using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;

namespace GrapeCity.Forguncy.CellTypes
{
    /// <summary>
    /// Implemented by cell types that handle their own spreadsheet export. The returned
    /// ExportResultInfo records through its NeedReset flags whether the value or the picture was
    /// replaced.
    /// </summary>
    public interface IExportCellType
    {
        bool ExportPicture { get; }

        /// <summary>
        /// 将单元格数据导出到excel
        /// </summary>
        /// <param name="targetCell"></param>
        /// <param name="context"></param>
        /// <returns></returns>
        ExportResultInfo ExportToExcel(ICellInfo targetCell, IExportContext context);
    }

    /// <summary>
    /// 导出Excel过程中需要的上下文
    /// </summary>
    public interface IExportContext
    {
        /// <summary>
        /// 获取数据源
        /// </summary>
        IExportValueProvider ValueProvider { get; }

        /// <summary>
        /// 导出Excel时，如果含有图片则图片的宽高
        /// </summary>
        SizeF PictureSize { get; }

        /// <summary>
        /// 导出excel时，背景图片位置信息
        /// </summary>
        RectangleF ExpectImageBounds { get; set; }


        IExportDrawingHelper DrawingHelper { get; }

        IExportImageContext ExportImageContext { get; }

        /// <summary>
        /// 根据图片的路径和高宽获取流
        /// </summary>
        /// <param name="path"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <returns></returns>
        Stream GetPictureByPicturePath(string path, double width, double height);

        /// <summary>
        /// 根据图片的流和高宽获取流
        /// </summary>
        /// <param name="byteArray"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <returns></returns>
        Stream GetPictureByByteArray(byte[] byteArray, double width, double height);

        /// <summary>
        /// Takes one PartStyleUnit state and an ExportResultInfo, so a template style can be
        /// applied to the exported cell.
        /// </summary>
        void SetCellTypeStyleTemplateToCell(PartStyleUnit style, ExportResultInfo exportInfo);

        bool IsDebugMode { get; }
    }

    /// <summary>
    /// Folder paths and helpers used when an export has to locate image files.
    /// </summary>
    public interface IExportImageContext
    {
        /// <summary>
        /// 本地文件前缀
        /// </summary>
        string LocalFilePrefix { get; }

        /// <summary>
        /// 用于存放上传临时文件的文件夹
        /// </summary>
        string UploadPathTemp { get; }

        /// <summary>
        /// 用于存放上传文件的文件夹
        /// </summary>
        string UploadPath { get; }

        /// <summary>
        /// 处理base64文件开头内容
        /// </summary>
        string BASE64STRINGHEAD { get; }

        bool IsUniqueFileName(string fileName);

        Func<string, string> GetServerPathFunc { get; }
    }

    /// <summary>
    /// 导出Excel过程中，数据源的提供者
    /// </summary>
    public interface IExportValueProvider
    {
        /// <summary>
        /// 通过表名获取数据
        /// </summary>
        /// <param name="tableName">表名</param>
        /// <param name="columns">列名</param>
        /// <param name="pkl">ke</param>
        /// <param name="queryInfo">查询条件</param>
        /// <param name="distinct">是否需要去重</param>
        /// <returns></returns>
        List<Dictionary<string, object>> GetTableData(string tableName, List<string> columns, List<string> pkl,
            Dictionary<string, object> queryInfo = null, bool distinct = false);

        /// <summary>
        /// 通过表名获取数据
        /// </summary>
        /// <param name="tableName">表名</param>
        /// <param name="columns">列名</param>
        /// <param name="pkl">ke</param>
        /// <param name="queryCondition">查询条件</param>
        /// <param name="distinct">是否需要去重</param>
        /// <returns></returns>
        List<Dictionary<string, object>> GetTableData(string tableName, List<string> columns, List<string> pkl,
            object queryCondition = null, bool distinct = false);

        /// <summary>
        /// 通过CellType检索数据
        /// </summary>
        /// <param name="columnInfos">列信息</param>
        /// <param name="queryInfo">查询条件</param>
        /// <param name="distinct">是否需要去重</param>
        /// <returns></returns>
        List<Dictionary<object, object>> GetTableData(List<object> columnInfos, Dictionary<object, object> queryInfo, bool distinct = false);

        /// <summary>
        /// 通过CellType检索数据
        /// </summary>
        /// <param name="columnInfos">列信息</param>
        /// <param name="queryCondition">查询条件</param>
        /// <param name="distinct">是否需要去重</param>
        /// <returns></returns>
        List<Dictionary<object, object>> GetTableData(List<object> columnInfos, object queryCondition, bool distinct = false);
    }

    /// <summary>
    /// 导出Excel时，作图的帮助类
    /// </summary>
    public interface IExportDrawingHelper
    {
        /// <summary>
        /// The cell type arrives as object, so an implementation cannot assume any particular
        /// CellType subclass.
        /// </summary>
        ForguncyCellHorizontalAlignment GetRealHorizontalAlignment(ICellInfo cellInfo, object cellType);

        float ZoomFactor { get; }

        string ForguncyUploadFilesFolderPath { get; }

        /// <summary>
        /// 获取网站图片存放的物理路径
        /// </summary>
        string ForguncyImageEditorFolderPath { get; }

        /// <summary>
        /// 获取内置图片存储路径
        /// </summary>
        string ForguncyBuiltInImagesFolderPath { get; }

        /// <summary>
        /// The second overload also receives the drawing surface and the width and height of the
        /// area to fill.
        /// </summary>
        Brush GetBrush(string colorStr);
        Brush GetBrush(string colorStr, Graphics graphics, float width, float height);
    }
}
