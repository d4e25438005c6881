using System.ComponentModel;
using System.Linq;
using GrapeCity.Forguncy.Plugin;

namespace GrapeCity.Forguncy.CellTypes
{
	/// <summary>
	/// A UI permission node as seen from the top level. It adds Category, Scope, Enabled and Ignore
	/// to the name, roles and children it inherits.
	/// </summary>
	public class UIPermission : SubUIPermission
	{
		/// <summary>
		/// 分类标识
		/// </summary>
		[DefaultValue(null)]
		[SaveJsonIgnore]
		public string Category { set; get; }

		/// <summary>
		/// 如果忽略 就要检查所有子集
		/// 父节点如果不允许 直接忽略
		/// 如果父节点允许 子节点不允许 忽略子节点
		/// 如果父节点允许 子节点也允许 子节点的子节点 忽略
		/// 永远只检查两级
		/// </summary>
		[DefaultValue(false)]
		public bool Ignore { set; get; }
		/// <summary>
		/// 检查范围
		/// </summary>
		[DefaultValue(UIPermissionScope.None)]
		public UIPermissionScope Scope { set; get; }

		/// <summary>
		/// 是否启用权限管理
		/// </summary>
		[DefaultValue(false)]
		public bool Enabled { set; get; }

		/// <summary>
		/// Deep copy. It must also carry Category, Scope, Enabled and Ignore, which
		/// SubUIPermission.Clone would drop.
		/// </summary>
		public override object Clone()
		{
			UIPermission uiPermission = new UIPermission()
			{
				Name = Name,
				Category = Category,
				Scope = Scope,
				Enabled = Enabled,
				Ignore = Ignore
			};

			if (AllowRoles != null)
			{
				uiPermission.AllowRoles = AllowRoles.Select(role => role).ToList();
			}

			if (Children != null)
			{
				// Each child goes through its own virtual Clone, so the copy shares no nested list
				// with the original.
				uiPermission.Children = Children.Select(item => item.Clone() as SubUIPermission).ToList();
			}

			return uiPermission;
		}
	}
}
