/*
 * Declares optional interfaces through which an object can report what it refers to: searchable
 * properties, referenced files, pages, list views, list view columns and formulas. The enumerating
 * methods take a `LocationIndicator` for the object's position, so each hit can come back as a
 * `FindResultItem` or `LocatedObject` that carries its own location. The rename methods receive
 * the old and new name, and for columns the owning list view name, so the object can update its
 * stored references.
 */
using System.Collections.Generic;

namespace GrapeCity.Forguncy.Plugin
{
    /// <summary>
    /// 可搜索的属性
    /// </summary>
    public interface IPropertySearchable
    {
        IEnumerable<FindResultItem> EnumSearchableProperty(LocationIndicator location);
    }

    /// <summary>
    /// 引用的文件
    /// </summary>
    public interface IReferFiles
    {
        IEnumerable<string> GetReferFiles();
    }

    /// <summary>
    /// 获取引用的页面
    /// </summary>
    public interface IReferencePage
    {
        /// <summary>
        /// 返回引用的页面的名称
        /// </summary>
        /// <returns></returns>
        IEnumerable<LocatedObject<string>> GetPageNames(LocationIndicator location);

        void RenamePageName(string oldName, string newName);

    }

    /// <summary>
    /// 获取引用的ListView组件
    /// </summary>
    public interface IReferenceListView
    {
        IEnumerable<string> GetListViewNames();

        void RenameListviewName(string oldName, string newName);
    }

    /// <summary>
    /// 获取引用的ListView组件的列表名称
    /// </summary>
    public interface IReferenceListViewColumn
    {
        void RenameListviewColumnName(string listviewName, string oldName, string newName);
    }


    /// <summary>
    /// 包含公式的对象
    /// </summary>
    public interface IReferenceFormula
    {
        IEnumerable<LocatedObject<object>> GetFormulaReferObjects(LocationIndicator location);
    }
}
