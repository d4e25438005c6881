/*
 * Groups one PartStyleUnit per interaction state, from normal to selected, plus a Transition
 * string. The constructor fills every state with a default unit. Each ShouldSerialize method
 * persists a state only when it is non-null and differs from a freshly built unit. Clone copies
 * each state through PartStyleUnit.Clone.
 */
using System;
using System.ComponentModel;

namespace GrapeCity.Forguncy.CellTypes
{
	public class TemplatePartStyle:ICloneable
	{
		public TemplatePartStyle()
		{
			NormalStyle = new PartStyleUnit();
			HoverStyle = new PartStyleUnit();
			FocusStyle = new PartStyleUnit();
			ActiveStyle = new PartStyleUnit();
			DisableStyle = new PartStyleUnit();
			SelectedStyle = new PartStyleUnit();
		}

		public PartStyleUnit NormalStyle { get; set; }

		[EditorBrowsable(EditorBrowsableState.Never)]
		public bool ShouldSerializeNormalStyle()
		{
			// Comparing with a new unit means any single change, such as Opacity 0.5 or Bold true,
			// makes the state serialize, while a unit left at its defaults is omitted.
			return NormalStyle != null && !NormalStyle.Equals(new PartStyleUnit());
		}

		public PartStyleUnit HoverStyle { get; set; }

		[EditorBrowsable(EditorBrowsableState.Never)]
		public bool ShouldSerializeHoverStyle()
		{
			return HoverStyle != null && !HoverStyle.Equals(new PartStyleUnit());
		}

		public PartStyleUnit FocusStyle { get; set; }

		[EditorBrowsable(EditorBrowsableState.Never)]
		public bool ShouldSerializeFocusStyle()
		{
			return FocusStyle != null && !FocusStyle.Equals(new PartStyleUnit());
		}

		public PartStyleUnit ActiveStyle { get; set; }

		[EditorBrowsable(EditorBrowsableState.Never)]
		public bool ShouldSerializeActiveStyle()
		{
			return ActiveStyle != null && !ActiveStyle.Equals(new PartStyleUnit());
		}
		public PartStyleUnit DisableStyle { get; set; }

		[EditorBrowsable(EditorBrowsableState.Never)]
		public bool ShouldSerializeDisableStyle()
		{
			return DisableStyle != null && !DisableStyle.Equals(new PartStyleUnit());
		}

		public PartStyleUnit SelectedStyle { get; set; }

		[EditorBrowsable(EditorBrowsableState.Never)]
		public bool ShouldSerializeSelectedStyle()
		{
			return SelectedStyle != null && !SelectedStyle.Equals(new PartStyleUnit());
		}

		[DefaultValue(null)]
		public string Transition { get; set; }

		public object Clone()
		{
			// With ?., a null state stays null in the copy instead of being replaced by a default
			// unit.
			return new TemplatePartStyle
			{
				Transition = Transition,
				NormalStyle = NormalStyle?.Clone() as PartStyleUnit,
				HoverStyle = HoverStyle?.Clone() as PartStyleUnit,
				FocusStyle = FocusStyle?.Clone() as PartStyleUnit,
				ActiveStyle = ActiveStyle?.Clone() as PartStyleUnit,
				DisableStyle = DisableStyle?.Clone() as PartStyleUnit,
				SelectedStyle = SelectedStyle?.Clone() as PartStyleUnit
			};
		}
	}


}
