/*
 * A tree node for UI permissions: a name, the allowed roles and child nodes. The ShouldSerialize
 * methods drop the role and child lists when they are null or empty. Clone copies the role list
 * and recursively clones the children.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace GrapeCity.Forguncy.CellTypes

{

	/// <summary>

	/// 权限相关

	/// </summary>

	public class SubUIPermission : ICloneable

	{

		/// <summary>

		/// 普通的UI对象

		/// </summary>

		[DefaultValue(null)]

		public string Name { set; get; }



		[DefaultValue(null)]

		public List<string> AllowRoles { set; get; }



		public bool ShouldSerializeAllowRoles()

		{

			return this.AllowRoles != null && this.AllowRoles.Count > 0;

		}



		[DefaultValue(null)]

		public List<SubUIPermission> Children { set; get; }



		public bool ShouldSerializeChildren()

		{

			return this.Children != null && this.Children.Count > 0;

		}



		public virtual object Clone()

		{

			SubUIPermission uiPermission = new SubUIPermission()

			{

				Name = Name

			};



			if (AllowRoles != null)

			{

				uiPermission.AllowRoles = AllowRoles.Select(role => role).ToList();

			}



			if (Children != null)

			{

				// Clone is virtual, so a child of a derived type such as UIPermission is cloned as
				// that type. The cast keeps the list typed as SubUIPermission.
				uiPermission.Children = Children.Select(item => item.Clone() as SubUIPermission).ToList();

			}



			return uiPermission;

		}

	}

}
