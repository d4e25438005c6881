using Microsoft.AspNetCore.Http;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;

namespace GrapeCity.Forguncy.ServerApi
{
    /// <summary>
    /// 用户信息内容的描述
    /// </summary>
    public class UserInfo
    {
        /// <summary>
        /// The row is kept by reference and every property reads it on each access, not at
        /// construction. Changes made to the DataRow after this object is built are therefore
        /// visible through it. The row's table must contain the FGC_ columns the properties use.
        /// </summary>
        private DataRow _row;
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="row">数据行，数据来源是项目中的用户集合表</param>
        public UserInfo(DataRow row)
        {
            // The row is stored without a null check. A null row does not fail here but makes
            // every property and GetPropertyValue throw NullReferenceException when first read.
            _row = row;
        }
        /// <summary>
        /// 用户的登录用户名
        /// </summary>
        public string UserName
        {
            // The DataRow indexer throws ArgumentException if the column does not exist in the
            // row's table. A database null (DBNull) or a non-string value yields null through "as
            // string", not an exception. The same applies to the properties below.
            get { return _row["FGC_UserName"] as string; }
        }
        /// <summary>
        /// 用户的全称
        /// </summary>
        public string FullName
        {
            get { return _row["FGC_FullName"] as string; }
        }
        /// <summary>
        /// 用户的邮箱 
        /// </summary>
        public string Email 
        {
            get { return _row["FGC_Email"] as string; }
        }

        /// <summary>
        /// 用户的角色列表，中间使用分号间隔
        /// </summary>
        public string Role
        {
            // This is the raw stored text, not a list. Callers must split it on ';' themselves, so
            // "Admin;Sales" means two roles. A null or empty value means no roles, and an empty
            // string splits into one empty entry unless empties are removed.
            get { return _row["FGC_Role"] as string; }
        }

        /// <summary>
        /// 其他扩展属性的描述
        /// </summary>
        /// <param name="propertyName">扩展属性名称</param>
        /// <returns>扩展属性值</returns>
        public string GetPropertyValue(string propertyName)
        {
            // Any column name of the row is accepted, including the FGC_ columns above. A missing
            // column throws ArgumentException. A column that is not a string, such as a number or
            // date, returns null instead of its text, so null here does not prove the property is
            // empty.
            return _row[propertyName] as string;
        }
    }

    /// <summary>
    /// 表示用户操作工具类。
    /// </summary>
    public interface IUserInfos
    {
        /// <summary>
        /// 获取所有的用户的信息
        /// </summary>
        /// <returns>用户信息列表</returns>
        List<UserInfo> GetUserInfos();

        /// <summary>
        /// 获取一个具体用户的信息
        /// </summary>
        /// <param name="userName">用户登录名</param>
        /// <returns>用户信息</returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        UserInfo GetUserInfo(string userName);

        /// <summary>
        /// 获取一个扩展属性的用户名
        /// </summary>
        /// <param name="extendedPropertyName">扩展属性名称</param>
        /// <param name="value">扩展属性的值</param>
        /// <returns>对应扩展属性的用户名称</returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        string GetUserNameByExtendedProperty(string extendedPropertyName, string value);
        /// <summary>
        /// 增加一个用户
        /// </summary>
        /// <param name="userName">登录用户名</param>
        /// <param name="password">登录密码</param>
        /// <param name="email">邮箱</param>
        /// <param name="displayName">显示名</param>
        /// <param name="extendedPropertyList">扩展属性</param>
        void AddUser(string userName, string password, string email, string displayName,
            Dictionary<string, string> extendedPropertyList);

        /// <summary>
        /// 更新一个用户，请注意，用户名是不能修改的。
        /// </summary>
        /// <param name="userName">用户登录名</param>
        /// <param name="email">邮箱</param>
        /// <param name="displayName">显示名</param>
        /// <param name="extendedPropertyList">扩展属性</param>
        [EditorBrowsable(EditorBrowsableState.Never)]
        void UpdateUser(string userName, string email, string displayName,
                        Dictionary<string, string> extendedPropertyList);

        /// <summary>
        /// 删除一个用户
        /// </summary>
        /// <param name="userName">用户登录名</param>
        void DeleteUser(string userName);

        /// <summary>
        /// 获取所有的角色列表
        /// </summary>
        /// <returns>角色列表</returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        List<string> GetRoles();

        /// <summary>
        /// 增加用户到角色中
        /// </summary>
        /// <param name="roleName">角色名</param>
        /// <param name="userNames">用户名列表</param>
        [EditorBrowsable(EditorBrowsableState.Never)]
        void AddUsersToRole(string roleName, IEnumerable<string> userNames);

        /// <summary>
        /// 删除角色中的用户
        /// </summary>
        /// <param name="roleName">角色名称</param>
        /// <param name="userNames">用户登录名</param>
        [EditorBrowsable(EditorBrowsableState.Never)]
        void RemoveUsersFromRole(string roleName, IEnumerable<string> userNames);

        #region 组织相关的功能

        /// <summary>
        /// 获取当前系统的组织列表，每个组织包含其下级组织和组织成员
        /// </summary>
        /// <returns>组织的列表</returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        List<OrganizationInfo> GetOrganizations();

        /// <summary>
        /// 增加成员到指定组织
        /// </summary>
        /// <param name="organizationPath">组织路径 使用'/father/child1/child2'表示组织路径</param>
        /// <param name="organizationMembers">组织成员列表</param>
        [EditorBrowsable(EditorBrowsableState.Never)]
        void AddUsersToOrganization(string organizationPath, IEnumerable<OrganizationMember> organizationMembers);

        /// <summary>
        /// 删除指定组织中的成员
        /// </summary>
        /// <param name="organizationPath">组织路径 使用'/father/child1/child2'表示组织路径</param>
        /// <param name="userNames">用户名称列表</param>
        [EditorBrowsable(EditorBrowsableState.Never)]
        void RemoveUsersFromOrganization(string organizationPath, IEnumerable<string> userNames);

        /// <summary>
        /// 把整个组织移动到新的父组织下
        /// </summary>
        /// <param name="organizationPath">组织路径 使用'/father/child1/child2'表示组织路径</param>
        /// <param name="newParentOrganizationPath">组织父节点新路径</param>
        [EditorBrowsable(EditorBrowsableState.Never)]
        void MoveEntireOrganization(string organizationPath, string newParentOrganizationPath);

        /// <summary>
        /// 获取组织级别的集合
        /// </summary>
        /// <returns>级别名称的集合</returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        List<string> GetOrganizationLevels();

        /// <summary>
        /// 添加组织级别
        /// </summary>
        /// <param name="organizationLevelName">级别名称</param>
        [EditorBrowsable(EditorBrowsableState.Never)]
        void AddOrganizationLevel(string organizationLevelName);

        /// <summary>
        /// 删除某个组织级别
        /// </summary>
        /// <param name="organizationLevelName">级别名称</param>
        [EditorBrowsable(EditorBrowsableState.Never)]
        void DeleteOrganizationLevel(string organizationLevelName);

        /// <summary>
        /// 更新某个组织级别的名字
        /// </summary>
        /// <param name="oldOrganizationLevelName">原来的级别名称</param>
        /// <param name="newOrganizationLevelName">新的级别名称名称</param>
        [EditorBrowsable(EditorBrowsableState.Never)]
        void UpdateOrganizationLevel(string oldOrganizationLevelName, string newOrganizationLevelName);

        /// <summary>
        /// 添加组织
        /// </summary>
        /// <param name="organizationName">组织的名称</param>
        /// <param name="parentOrganizationPath">组织路径 使用'/father/child1/child2'表示组织路径</param>
        /// <param name="organizationLevel">组织的级别名称</param>
        [EditorBrowsable(EditorBrowsableState.Never)]
        void AddOrganization(string organizationName, string parentOrganizationPath, string organizationLevel);

        /// <summary>
        /// 删除某个组织
        /// </summary>
        /// <param name="organizationPath">组织路径 使用'/father/child1/child2'表示组织路径</param>
        [EditorBrowsable(EditorBrowsableState.Never)]
        void DeleteOrganization(string organizationPath);

        /// <summary>
        /// 更新组织的名字和级别
        /// </summary>
        /// <param name="oldOrganizationName">原来的组织名</param>
        /// <param name="parentOrganizationPath">组织路径 使用'/father/child1/child2'表示组织路径</param>
        /// <param name="newOrganizationName">新的组织名</param>
        /// <param name="newOrganizationLevel">新的组织级别名名</param>
        [EditorBrowsable(EditorBrowsableState.Never)]
        void UpdateOrganizationInfo(string oldOrganizationName, string parentOrganizationPath, string newOrganizationName, string newOrganizationLevel);

        #endregion
        /// <summary>
        /// 获取扩展属性的名称
        /// </summary>
        /// <returns>扩展属性的名称列表</returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        List<string> GetExtendedProperties();
        
        /// <summary>
        /// 登录系统
        /// </summary>
        /// <param name="context">HTTP上下文</param>
        /// <param name="userName">登录名</param>
        /// <param name="rememberMe">是否记住登录状态</param>
        [EditorBrowsable(EditorBrowsableState.Never)]
        void Login(HttpContext context, string userName, bool rememberMe);
        
        /// <summary>
        /// 用户退出登录
        /// </summary>
        /// <param name="context">HTTP上下文</param>
        [EditorBrowsable(EditorBrowsableState.Never)]
        void Logout(HttpContext context);

        /// <summary>
        /// 验证用户名时候，密码是否正确的接口
        /// </summary>
        /// <param name="userName">用户名</param>
        /// <param name="password">密码</param>
        /// <returns>验证结果，true为验证成功，false为验证失败</returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        bool Validate(string userName, string password);

        /// <summary>
        /// 用户信息服务的URL地址 
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        string UserServiceURL { get; }

        /// <summary>
        /// 清理缓存
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        void ClearCache();

        /// <summary>
        /// 用户身份验证模式，一般来说，在提供的一个API中无法知道用户在系统中设置的身份验证模式，如果用户认证模式是WebApi，则可以使用该属性判断能否取得用户名
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        AuthMode AuthenticationMode { get; }
    }

    /// <summary>
    /// 用户身份验证类型，目前支持 Windows 方式、窗体方式或者自定义方式。
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public enum AuthMode
    {
        /// <summary>
        /// 基于AD域的Windows验证模式
        /// </summary>
        Windows = 1,

        /// <summary>
        /// 使用窗体自带的认证模式
        /// </summary>
        Forms = 3,

        /// <summary>
        /// WebApi自定义认证模式
        /// </summary>
        SecurityProvider = 4
    }

    /// <summary>
    /// 组织级别相关的信息
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class OrganizationInfo
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public OrganizationInfo()
        {
            // Both collections start empty and have private setters, so code walking the
            // organization tree can recurse into SubOrganizations without null checks. A leaf
            // organization has an empty list, never null.
            SubOrganizations = new List<OrganizationInfo>();
            // A group with no members has an empty list. The same user may appear in several
            // organizations, each with its own IsLeader and OrganizationRole.
            OrganizationMembers = new List<OrganizationMember>();
        }

        /// <summary>
        /// 组织的名称
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 组织级别的名称
        /// </summary>
        public string OrganizationLevelName { get; set; }

        /// <summary>
        /// 子组织的集合
        /// </summary>
        public List<OrganizationInfo> SubOrganizations { get; private set; }
        /// <summary>
        /// 组织的成员的集合
        /// </summary>
        public List<OrganizationMember> OrganizationMembers { get; private set; }
         
    }

    /// <summary>
    /// 组织中，用户具体的角色的信息
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class OrganizationMember
    {
        /// <summary>
        /// 用户名
        /// </summary>
        public string UserName { get; set; }
        /// <summary>
        /// 是否是领导
        /// </summary>
        public bool IsLeader { get; set; }

        /// <summary>
        /// 角色名称
        /// </summary>
        public string  OrganizationRole { get; set; }
    }
}
