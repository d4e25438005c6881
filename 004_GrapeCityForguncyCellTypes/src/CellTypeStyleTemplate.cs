/*
 * Holds a style template: a key, a category and a TemplatePartStyle per part name. The constructor
 * starts with an empty dictionary, ShouldSerializeStyles omits it when null or empty, and Clone
 * builds a separate copy.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace GrapeCity.Forguncy.CellTypes
{
	public class CellTypeStyleTemplate
	{

		public CellTypeStyleTemplate()
		{
			Styles = new Dictionary<string, TemplatePartStyle>();
		}

		/// <summary>
		/// 模板ID
		/// </summary>
		[DefaultValue(null)]
		public string Key { get; set; }

		/// <summary>
		/// 分类标识
		/// </summary>
		[DefaultValue(null)]
		public string Category { get; set; }

		public Dictionary<string, TemplatePartStyle> Styles { get; set; }

		[EditorBrowsable(EditorBrowsableState.Never)]
		public bool ShouldSerializeStyles()
		{
			return Styles != null && Styles.Count > 0;
		}

		public CellTypeStyleTemplate Clone()
		{
			CellTypeStyleTemplate template = new CellTypeStyleTemplate
			{
				Category = Category,
				Key = Key,
			};

			foreach (var keyValuePair in Styles)
			{
				// Each part style is cloned, so editing the copy's styles leaves this template
				// unchanged.
				template.Styles.Add(keyValuePair.Key, keyValuePair.Value.Clone() as TemplatePartStyle);
			}

			return template;
		}
	}


}
