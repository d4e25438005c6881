using System;

namespace GrapeCity.Forguncy.Plugin
{
    /// <summary>
    /// 将此属性设置在属性上，可以忽略此属性在保存时的序列化
    /// </summary>
    public class SaveJsonIgnoreAttribute : Attribute
    {
        
    }

    /// <summary>
    /// 该属性只会适用于页面变量
    /// 在页面初始化发送给客户端时
    /// 完全剥离Json序列化，从而更小的影响页面加载速度
    /// (仅对页面变量PageVariableSetting生效)
    /// 在客户端获取该属性时，调用ForguncyData的提供的方法即可
    /// GCWeb.plugin.js 中的 forguncyData对象
    /// 需要注意如下情况
    /// 1.原始页面变量中，对于该属性的值的修改，会持久保存
    /// 2.在页面的初始化过程中(onPageInitData)，页面变量的该属性值，此时无法获取。
    /// </summary>
    public class PageMetadataJsonIgnoreAttribute : Attribute
    {
        
    }
}
