using System;

namespace GrapeCity.Forguncy.CellTypes
{
    /// <summary>
    /// 在工作区中控制单元格的UI权限，默认为 None。
    /// </summary>
    [Flags]
    public enum UIPermissionScope
    {
        /// <summary>
        /// 无权限控制。
        /// </summary>
        None = 0x0,
        
        /// <summary>
        /// 可见权限控制。
        /// </summary>
        Visible = 0x1,
        
        /// <summary>
        /// 可用权限控制。
        /// </summary>
        Enable = 0x2
    }
}
