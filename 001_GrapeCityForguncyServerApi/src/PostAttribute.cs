using System;

namespace GrapeCity.Forguncy.ServerApi
{
    /// <summary>
    /// 依照Restful的标准，配合服务器功能中的调用后台方法中的Post定义名，标记为Post的方法可以匹配Http中的Post请求
    /// </summary>
    public class PostAttribute : Attribute
    {
    }
}
