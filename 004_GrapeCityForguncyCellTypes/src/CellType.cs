/*
 * Declares the scope and category attributes, the ICellInfo and IDisablePropertySettings
 * interfaces, the alignment and border enums, and the abstract CellType base. The virtual members
 * of CellType tell the designer how a cell type behaves. GetDocProperties reads SupportUsingScope
 * and SupportLanguageScope attributes from the runtime type and from each property, then returns
 * display-name/value pairs for the properties that pass every filter. SetCellValue and
 * GetCellValue move the cell text through the property named by CellTextPropertyName.
 * OnPropertyChanged raises PropertyChanged for data binding.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Runtime.CompilerServices;
using GrapeCity.Forguncy.Plugin;

namespace GrapeCity.Forguncy.CellTypes
{
    /// <summary>
    /// SupportLanguageScopeAttribute 标记在类型或则属性上，用于过滤CelllType或者属性是否显示在当前设计器中
    /// </summary>
    public class SupportLanguageScopeAttribute : Attribute
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public SupportLanguageScopeAttribute(LanguageScope scope)
        {
            LanguageScope = scope;
        }

        /// <summary>
        ///  LanguageScope 用于描述当前CellType在哪些PageScope和ListViewScope下生效
        /// </summary>
        public LanguageScope LanguageScope { set; get; }
    }

    /// <summary>
    /// SupportUsingScopeAttribute 标记在属性上用于过滤CelllType或者属性是否显示在当前设计器中
    /// </summary>
    public class SupportUsingScopeAttribute : Attribute
    {
        /// <summary>
        /// SupportUsingScopeAttribute构造函数
        /// </summary>
        /// <param name="pageScope"></param>
        /// <param name="listviewScope"></param>
        public SupportUsingScopeAttribute(PageScope pageScope, ListViewScope listviewScope)
        {
            PageScope = pageScope;
            ListViewScope = listviewScope;
        }

        /// <summary>
        ///  PageScope 用于描述当前CellType在哪些PageScope下生效
        /// </summary>
        public PageScope PageScope { get; }

        /// <summary>
        /// ListViewScope 用于描述当前CellType在哪些ListViewScope下生效
        /// </summary>
        public ListViewScope ListViewScope { get; }
    }

    /// <summary>
    /// CategoryHeaderAttribute 标记在类型或则属性上  配置影响单元格类型的CategoryHeader属性
    /// </summary>
    public class CategoryHeaderAttribute : Attribute
    {
        /// <summary>
        /// CategoryHeaderAttribute构造函数
        /// </summary>
        /// <param name="categoryHeader"></param>
        public CategoryHeaderAttribute(string categoryHeader)
        {
            CategoryHeader = categoryHeader;
        }

        /// <summary>
        /// 影响单元格类型的CategoryHeader属性
        /// </summary>
        public virtual string CategoryHeader { set; get; }
    }

    /// <summary>
    /// ICellInfo是为服务器端提供单元格信息的接口
    /// </summary>
    public interface ICellInfo : ICellInfoBase, IStyleInfo, IStyleTemplateInfo
    {
        /// <summary>
        /// 单元格显示的文本
        /// </summary>
        string Text { get; }
        /// <summary>
        /// 单元格的Excel公式
        /// </summary>
        string Formula { get; }
        /// <summary>
        /// 单元格值
        /// </summary>
        object Value { set; get; }

        /// <summary>
        /// 页面类型
        /// </summary>
        ForguncyPageKind PageType { get; }

        /// <summary>
        /// 是否是移动页面
        /// </summary>
        /// <returns></returns>
        bool InMobilePage();

        /// <summary>
        /// 是否是PC页面
        /// </summary>
        /// <returns></returns>
        bool InPCPage();

        /// <summary>
        /// 是否是母版页面
        /// </summary>
        /// <returns></returns>
        bool InMasterPage();
    }

    /// <summary>
    /// IDisablePropertySettings接口定义当单元格类型是特定类型时设计器面板关闭哪些属性
    /// </summary>
    public interface IDisablePropertySettings
    {
        /// <summary>
        /// 获取
        /// </summary>
        /// <param name="pageType"></param>
        /// <returns></returns>
        ForguncyDisabledSettings GetDisabledPropertySettings(ForguncyPageKind pageType);
    }

    /// <summary>ForguncyCellHorizontalAlignment枚举定义单元格水平对齐方式</summary>
    public enum ForguncyCellHorizontalAlignment : int 
    {
        /// <summary>左对齐</summary>
        Left, 
        /// <summary>居中对齐</summary>
        Center, 
        /// <summary>右对齐</summary>
        Right,
        /// <summary>常规</summary>
        General,
    }

    /// <summary>
    /// ForguncyCellVerticalAlignment枚举定义单元格垂直对齐方式
    /// </summary>
    public enum ForguncyCellVerticalAlignment : int 
    {
        /// <summary>顶端对齐</summary>
        Top, 
        /// <summary>垂直居中</summary>
        Center, 
        /// <summary>底端对齐</summary>
        Bottom,
    }

    /// <summary>
    /// ForguncyBorderLineStyle枚举定义单元格的边框样式
    /// </summary>
    public enum ForguncyBorderLineStyle : int 
    {
        /// <summary>无框线</summary>
        None = 0, 
        /// <summary>细实线</summary>
        Thin, 
        /// <summary>常规</summary>
        Medium, 
        /// <summary>虚线</summary>
        Dashed, 
        /// <summary>点线</summary>
        Dotted, 
        /// <summary>粗实线</summary>
        Thick, 
        /// <summary>双线</summary>
        Double, 
        /// <summary>点划线</summary>
        MediumDashed = 8
    }

    /// <summary>
    /// CellType类是所有自定义单元格类型的基类
    /// Base for every custom cell type. Members marked JsonIgnore describe behaviour to the
    /// designer and are not stored with the cell.
    /// </summary>
    [Icon("pack://application:,,,/Forguncy;component/Images/DefaultCellTypeIcon.png")]
    public abstract class CellType : INotifyPropertyChanged
    {
        /// <summary>CellType的构造方法</summary>
        protected CellType()
        {
        }

        /// <summary>返回当前CellType的名字</summary>
        public override string ToString()
        {
            // GetType returns the runtime subclass, so a subclass named FooCellType returns
            // "FooCellType".
            return GetType().Name;
        }

        /// <summary>
        /// 克隆当前CellType
        /// </summary>
        /// <returns></returns>
        public CellType Clone()
        {
            // Clone is the non-virtual public entry point. Subclasses change how copying works by
            // overriding CloneImp.
            return CloneImp();
        }

        /// <summary>
        /// 克隆当前CellType的实现
        /// </summary>
        /// <returns></returns>
        protected virtual CellType CloneImp()
        {
            // The default delegates to PluginUtilities.CommonClone. The as cast yields null if
            // that call does not return a CellType.
            return PluginUtilities.CommonClone(this) as CellType;
        }

        /// <summary>
        /// 自定义单元格类型的对齐方式
        /// </summary>
        [JsonIgnore]
        public virtual ForguncyCellHorizontalAlignment DefaultAlignment
        {
            // General is the default alignment unless a subclass overrides this property.
            get { return ForguncyCellHorizontalAlignment.General; }
        }

        /// <summary>
        /// 对单元格/合并单元格返回该单元格的最终文本内容
        /// </summary>
        [JsonIgnore]
        public virtual DisplayBehaviour DisplayBehaviour
        {
            // None has no bits set, so KeepBorderWhenMerge is off unless a subclass overrides this
            // property.
            get { return DisplayBehaviour.None; }
        }

        /// <summary>获取或设置特性集合，这些单元格的特性会以按钮的形式显示在“设计”工具条中</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), JsonIgnore]
        public virtual SupportFeatures SupportFeatures
        {
            // None is 0, so by default no feature flags are reported to the designer.
            get { return SupportFeatures.None; }
        }

        /// <summary>
        /// 自定义单元格类型应该用哪个属性来存储自己的文本
        /// </summary>
        [JsonIgnore]
        public virtual string CellTextPropertyName
        {
            get
            {
                // The base SetCellValue and GetCellValue index TypeDescriptor's property
                // collection with this name, so they depend on a subclass returning the name of
                // one of its own properties.
                return null;
            }
        }

        /// <summary>
        /// 设置单元格的值
        /// </summary>
        /// <param name="value">值</param>
        /// <param name="text">显示的文本</param>
        /// <param name="haveFormula">是否有formula</param>
        /// <param name="formatter">格式化方式</param>
        public virtual void SetCellValue(object value, string text, bool haveFormula, IForguncyFormatter formatter)
        {
            // When the cell has a formula, the text is not written back. The base implementation
            // stores only the text and leaves value and formatter to overrides.
            if (!haveFormula)
            {
                // Looks up the property descriptor by the name from CellTextPropertyName and
                // assigns the display text to it on this instance.
                TypeDescriptor.GetProperties(this)[CellTextPropertyName].SetValue(this, text);
            }
        }

        /// <summary>
        /// 获取值
        /// </summary>
        /// <param name="value">值</param>
        /// <param name="formula">公式</param>
        public virtual void GetCellValue(out object value, out string formula)
        {
            // Reads the same property that SetCellValue writes, so the value returned is the
            // stored text. The base always reports no formula.
            value = TypeDescriptor.GetProperties(this)[CellTextPropertyName].GetValue(this);
            formula = null;
        }

        /// <summary>
        /// Null means no explicit stacking order has been set.
        /// </summary>
        private int? _tabIndex = null;

        /// <summary>
        /// 当多个单元格类型处在相同位置时，tabindex小的在上面
        /// </summary>
        [DefaultValue(null), Browsable(false)]
        public int? TabIndex
        {
            get { return _tabIndex; }
            set { _tabIndex = value; }
        }

        /// <summary>
        /// 当前的单元格类型是否是系统自动生成的，不是手动设置的
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), JsonIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool IsAutoGenerated { set; get; }

        /// <summary>
        /// 控制不同属性是否出现在设计器面板中
        /// </summary>
        /// <param name="propertyName">属性的名字</param>
        /// <returns>属性是否出现在设计器面板中</returns>
        public virtual bool GetDesignerPropertyVisible(string propertyName)
        {
            // GetDocProperties calls this as its last filter, so an override that hides a property
            // in the designer also drops it from the doc output.
            return true;
        }

        /// <summary>
        /// 用以获取文档的数据
        /// </summary>
        /// <param name="pageScope">页面类型</param>
        /// <param name="listViewScope">列表层级</param>
        /// <param name="languageScope">语言类型</param>
        /// <returns></returns>
        public virtual List<Tuple<string, object>> GetDocProperties(PageScope pageScope, ListViewScope listViewScope, LanguageScope languageScope)
        {
            // Every early return below hands back this list while it is still empty.
            List<Tuple<string, object>> properties = new List<Tuple<string, object>>();
         
            //跳过基础的属性
             var basePropertyNames = new string[]
             {
                 "ForguncyAttribute"
             };

            // GetType is the concrete subclass, so the attributes read are those on the actual
            // cell type, not on CellType.
            var type = GetType();
            // With no type-level SupportUsingScope attribute, the page and list-view scopes impose
            // no restriction at the type level.
            var supportUsingScopeAttribute = type.GetCustomAttribute(typeof(SupportUsingScopeAttribute)) as SupportUsingScopeAttribute;
            if (supportUsingScopeAttribute != null)
            {
                //刷选出当前展现范围的属性
                if (!supportUsingScopeAttribute.PageScope.HasFlag(pageScope))
                {
                    // HasFlag is true only when every bit of the requested scope is present. If
                    // the attribute holds bits 1 and 2 and pageScope is 2, the check passes. If
                    // pageScope is 4, this empty list is returned. A pageScope of 0 always passes.
                    return properties;
                }

                if (!supportUsingScopeAttribute.ListViewScope.HasFlag(listViewScope))
                {
                    // The list-view scope must also contain the requested scope. Both checks have
                    // to pass before properties are collected.
                    return properties;
                }
            }

            // The language scope is checked after the using scope. A type missing this attribute
            // is not restricted by language.
            var supportLanguageScopeAttribute = type.GetCustomAttribute(typeof(SupportLanguageScopeAttribute)) as SupportLanguageScopeAttribute;
            if (supportLanguageScopeAttribute != null)
            {
                if (!supportLanguageScopeAttribute.LanguageScope.HasFlag(languageScope))
                {
                    return properties;
                }
            }

            // The type's property descriptors carry the attributes that the per-property filters
            // below inspect.
            PropertyDescriptorCollection propertyDescriptors = TypeDescriptor.GetProperties(type);

            foreach (PropertyDescriptor property in propertyDescriptors)
            {
                //跳过基础的属性 只读属性 非显示属性) 
                if (basePropertyNames.Contains(property.Name) || !property.IsBrowsable || property.IsReadOnly)
                {
                    // Skips the named base property, anything marked Browsable(false) such as
                    // TabIndex and IsAutoGenerated, and get-only properties such as
                    // DefaultAlignment and CellTextPropertyName.
                    continue;
                }

                if (!property.PropertyType.IsValueType && property.PropertyType != typeof(string))
                {
                    // Only value types, which include enums and nullable structs like int?, and
                    // strings are reported. Lists and other reference types are left out.
                    continue;
                }

                // At property level, the page scope and the list-view scope must both contain the
                // requested scopes, or the property is skipped.
                var usingScopeAttribute = property.Attributes[typeof(SupportUsingScopeAttribute)] as SupportUsingScopeAttribute;
                if (usingScopeAttribute != null)
                {
                    //刷选出当前展现范围的属性
                    if (!usingScopeAttribute.PageScope.HasFlag(pageScope) || !usingScopeAttribute.ListViewScope.HasFlag(listViewScope))
                    {
                        continue;
                    }
                }

                // A property without its own language attribute passes whatever the requested
                // language scope is.
                var languageScopeAttribute = property.Attributes[typeof(SupportLanguageScopeAttribute)] as SupportLanguageScopeAttribute;
                if (languageScopeAttribute != null)
                {
                    if (!languageScopeAttribute.LanguageScope.HasFlag(languageScope))
                    {
                        continue;
                    }
                }

                if (GetDesignerPropertyVisible(property.Name))
                {
                    // DisplayName comes from the component model, which falls back to the property
                    // name. The value is read from this instance.
                    properties.Add(new Tuple<string, object>(property.DisplayName, property.GetValue(this)));
                }
            }

            return properties;
        }

        /// <summary>
        /// 获取Celltype的仅用于显示的字符串
        /// </summary>
        /// <param name="str">当前的显示字符串</param>
        /// <returns>用于显示的字符串</returns>
        public virtual string GetDisplayString(string str)
        {
            // Returns the input unchanged unless a subclass overrides this method.
            return str;
        }

        /// <summary>
        /// 属性发生改变
        /// </summary>
        /// <param name="propertyName"></param>
        public virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            // CallerMemberName fills in the calling property's name when no argument is given. The
            // null-conditional call does nothing when there are no subscribers.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// 属性发生改变事件
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
    }
}
