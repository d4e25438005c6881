using System;

namespace GrapeCity.Forguncy.ServerApi
{
    /// <summary>
    /// 依照Restful的标准，配合服务器功能中的调用后台方法中的Get定义名，标记为Get的方法可以匹配Http中的Get请求
    /// </summary>
    public class GetAttribute : Attribute
    {
    }
}
