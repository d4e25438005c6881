/*
 * Defines one state's visual style for a template part: colors, the four side borders, inside
 * borders, radius, shadow, alignment, padding, bold, italic, opacity and frozen-line color, mostly
 * held as strings. BorderString folds the four side borders into one value when they match, and
 * the ShouldSerialize methods then persist only that combined value. Clone, Equals and GetHashCode
 * all cover the same set of properties. CombineStyle overlays another unit wherever the other has
 * a set value. TemplatePartStyle compares against a fresh instance with Equals to decide whether a
 * state style is serialized.
 */
namespace GrapeCity.Forguncy.CellTypes
{
	/// <summary>
	/// Defaults are null strings, zero paddings, false bools and Opacity 1. These are the values
	/// that CombineStyle and the serializer treat as unset.
	/// </summary>
	public class PartStyleUnit : System.ICloneable
	{
		/// <summary>
		/// 字体颜色
		/// </summary>
		[System.ComponentModel.DefaultValue(null)]
		public string FontColor { get; set; }

		/// <summary>
		/// 背景
		/// </summary>
		[System.ComponentModel.DefaultValue(null)]
		public string Background { get; set; }

		/// <summary>
		/// 上边框
		/// </summary>
		public string BorderTopString { get; set; }

		/// <summary>
		/// 右边框
		/// </summary>
		public string BorderRightString { get; set; }

		/// <summary>
		/// 下边框
		/// </summary>
		public string BorderBottomString { get; set; }

		/// <summary>
		/// 左边框
		/// </summary>
		[System.ComponentModel.DefaultValue(null)]
		public string BorderLeftString { get; set; }

		/// <summary>
		/// 四个边框一致性判断
		/// </summary>
		[System.ComponentModel.DefaultValue(null)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public string BorderString
		{
			// Returns the shared value only when all four sides are equal. Four null sides give
			// null, and one differing side also gives null, so null means either no border or
			// mixed borders.
			get
			{
				if (BorderLeftString == BorderRightString && BorderLeftString == BorderTopString &&
					BorderLeftString == BorderBottomString)
				{
					return BorderLeftString;
				}

				return null;
			}
			set
			{
				// Assigning writes the same value to all four sides, and assigning null clears all
				// four.
				BorderLeftString = value;
				BorderRightString = value;
				BorderBottomString = value;
				BorderTopString = value;
			}
		}

		/// <summary>
		/// A side is serialized only when it is set and the sides differ. If all four hold X, each
		/// side method returns false and BorderString carries X. If bottom then changes to Y,
		/// BorderString becomes null and every non-null side is written.
		/// </summary>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public bool ShouldSerializeBorderBottomString()
		{
			return BorderBottomString != null && BorderString == null;
		}
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public bool ShouldSerializeBorderTopString()
		{
			return BorderTopString != null && BorderString == null;
		}
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public bool ShouldSerializeBorderLeftString()
		{
			return BorderLeftString != null && BorderString == null;
		}
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public bool ShouldSerializeBorderRightString()
		{
			return BorderRightString != null && BorderString == null;
		}

		/// <summary>
		/// 内部横轴
		/// </summary>
		[System.ComponentModel.DefaultValue(null)]
		public string InsideHorizontalBorderString { get; set; }
		/// <summary>
		/// 内部纵轴
		/// </summary>
		[System.ComponentModel.DefaultValue(null)]
		public string InsideVerticalBorderString { get; set; }
		/// <summary>
		/// 圆角
		/// </summary>
		[System.ComponentModel.DefaultValue(null)]
		public string BorderRadiusString { get; set; }

		/// <summary>
		/// 阴影
		/// </summary>
		[System.ComponentModel.DefaultValue(null)]
		public string BoxShadowString { get; set; }

		/// <summary>
		/// 水平对齐方式
		/// </summary>
		[System.ComponentModel.DefaultValue(null)]
		public string CellHorizontalAlignment { get; set; }

		/// <summary>
		/// 垂直对齐方式
		/// </summary>
		[System.ComponentModel.DefaultValue(null)]
		public string CellVerticalAligment { get; set; }
        
		/// <summary>
		/// 内边距左
		/// </summary>
		[System.ComponentModel.DefaultValue(0)]
		public int PaddingLeft { get; set; }

		/// <summary>
		/// 内边距右
		/// </summary>
		[System.ComponentModel.DefaultValue(0)]
		public int PaddingRight { get; set; }

		/// <summary>
		/// 内边距上
		/// </summary>
		[System.ComponentModel.DefaultValue(0)]
		public int PaddingTop { get; set; }

		/// <summary>
		/// 内边距下
		/// </summary>
		[System.ComponentModel.DefaultValue(0)]
		public int PaddingBottom { get; set; }

		/// <summary>
		/// 粗体
		/// </summary>
		[System.ComponentModel.DefaultValue(false)]
		public bool Bold { get; set; }

		/// <summary>
		/// 斜体
		/// </summary>
		[System.ComponentModel.DefaultValue(false)]
		public bool Italic { get; set; }
		
		/// <summary>
		/// 不透明度
		/// </summary>
		[System.ComponentModel.DefaultValue(1d)]
		public double Opacity { get; set; } = 1d;
		
		/// <summary>
		/// 冻结线颜色
		/// </summary>
		[System.ComponentModel.DefaultValue(null)]
		public string FrozenlineColor { get; set; }

		/// <summary>
		/// Copies each property into a new unit. Every property is a string, int, bool or double,
		/// so the copy shares no mutable object with this one.
		/// </summary>
		public object Clone()
		{
			return new PartStyleUnit
			{
				FontColor = FontColor,
				Background = Background,
				BorderTopString = BorderTopString,
				BorderRightString = BorderRightString,
				BorderBottomString = BorderBottomString,
				BorderLeftString = BorderLeftString,
				BorderRadiusString = BorderRadiusString,
				BoxShadowString = BoxShadowString,
				InsideHorizontalBorderString = InsideHorizontalBorderString,
				InsideVerticalBorderString = InsideVerticalBorderString,
				CellHorizontalAlignment = CellHorizontalAlignment,
				CellVerticalAligment = CellVerticalAligment,
				PaddingLeft = PaddingLeft,
				PaddingRight = PaddingRight,
				PaddingBottom = PaddingBottom,
				PaddingTop = PaddingTop,
				Italic = Italic,
				Bold = Bold,
				Opacity = Opacity,
				FrozenlineColor = FrozenlineColor
				
			};
		}

		/// <summary>
		/// Compares every property. String == is ordinal and treats two nulls as equal, and Opacity
		/// is compared with double ==.
		/// </summary>
		public override bool Equals(object obj)
		{
			PartStyleUnit unit = obj as PartStyleUnit;
			return unit != null
			       && Background == unit.Background
			       && BorderRadiusString == unit.BorderRadiusString
			       && BorderTopString == unit.BorderTopString
			       && BorderRightString == unit.BorderRightString
			       && BorderBottomString == unit.BorderBottomString
			       && BorderLeftString == unit.BorderLeftString
			       && BoxShadowString == unit.BoxShadowString
			       && InsideVerticalBorderString == unit.InsideVerticalBorderString
			       && InsideHorizontalBorderString == unit.InsideHorizontalBorderString
			       && FontColor == unit.FontColor
			       && CellHorizontalAlignment == unit.CellHorizontalAlignment
			       && CellVerticalAligment == unit.CellVerticalAligment
			       && PaddingLeft == unit.PaddingLeft
			       && PaddingRight == unit.PaddingRight
			       && PaddingTop == unit.PaddingTop
			       && PaddingBottom == unit.PaddingBottom
			       && Italic == unit.Italic
			       && Bold == unit.Bold
			       && Opacity == unit.Opacity
			       && FrozenlineColor == unit.FrozenlineColor;
		}

		/// <summary>
		/// XORs the hash of each non-null string and of every value property. These are the
		/// properties Equals compares, so equal units always hash alike.
		/// </summary>
		public override int GetHashCode()
		{
			int hash = 0;

			if (Background != null)
				hash = hash ^ Background.GetHashCode();
			if (BorderRadiusString != null)
				hash = hash ^ BorderRadiusString.GetHashCode();
			if (BorderTopString != null)
				hash = hash ^ BorderTopString.GetHashCode();
			if (BorderRightString != null)
				hash = hash ^ BorderRightString.GetHashCode();
			if (BorderBottomString != null)
				hash = hash ^ BorderBottomString.GetHashCode();
			if (BorderLeftString != null)
				hash = hash ^ BorderLeftString.GetHashCode();
			if (BoxShadowString != null)
				hash = hash ^ BoxShadowString.GetHashCode();
			if (InsideHorizontalBorderString != null)
				hash = hash ^ InsideHorizontalBorderString.GetHashCode();
			if (InsideVerticalBorderString != null)
				hash = hash ^ InsideVerticalBorderString.GetHashCode();
			if (FontColor != null)
				hash = hash ^ FontColor.GetHashCode();
			if (CellHorizontalAlignment != null)
				hash = hash ^ CellHorizontalAlignment.GetHashCode();
			if (CellVerticalAligment != null)
				hash = hash ^ CellVerticalAligment.GetHashCode();
			if (FrozenlineColor != null)
				hash = hash ^ FrozenlineColor.GetHashCode();
			
			// int.GetHashCode is the value itself and bool gives 1 or 0. So PaddingLeft 4 with
			// PaddingRight 4 cancel to 0, and so do Bold and Italic both true, which only adds
			// collisions.
			hash = hash ^ PaddingLeft.GetHashCode();
			hash = hash ^ PaddingRight.GetHashCode();
			hash = hash ^ PaddingTop.GetHashCode();
			hash = hash ^ PaddingBottom.GetHashCode();
			hash = hash ^ Bold.GetHashCode();
			hash = hash ^ Italic.GetHashCode();
			hash = hash ^ Opacity.GetHashCode();
			return hash;
		}

		/// <summary>
		/// Builds a new unit in which the argument overrides this one. Neither input is modified,
		/// and style must not be null.
		/// </summary>
		public PartStyleUnit CombineStyle(PartStyleUnit style)
		{
			// Unset depends on the kind of property: null strings, zero paddings and an Opacity of
			// exactly 1. For example, this PaddingLeft 8 with style 0 gives 8, but style 4 gives
			// 4, and this Opacity 0.5 with style 1 stays 0.5. Bold and Italic are ORed, so style
			// can turn them on but never off.
			return new PartStyleUnit()
			{
				Background = style.Background ?? Background,
				BorderRadiusString = style.BorderRadiusString ?? BorderRadiusString,
				BorderTopString = style.BorderTopString ?? BorderTopString,
				BorderRightString = style.BorderRightString ?? BorderRightString,
				BorderBottomString = style.BorderBottomString ?? BorderBottomString,
				BorderLeftString = style.BorderLeftString ?? BorderLeftString,
				BoxShadowString = style.BoxShadowString ?? BoxShadowString,
				InsideHorizontalBorderString = style.InsideHorizontalBorderString ?? InsideHorizontalBorderString,
				InsideVerticalBorderString = style.InsideVerticalBorderString ?? InsideVerticalBorderString,
				FontColor = style.FontColor ?? FontColor,
				Italic = style.Italic || Italic,
				Bold = style.Bold || Bold,
				PaddingBottom = style.PaddingBottom == 0 ? PaddingBottom : style.PaddingBottom,
				PaddingLeft = style.PaddingLeft == 0 ? PaddingLeft : style.PaddingLeft,
				PaddingRight = style.PaddingRight == 0 ? PaddingRight : style.PaddingRight,
				PaddingTop = style.PaddingTop == 0 ? PaddingTop : style.PaddingTop,
				Opacity = style.Opacity == 1 ? Opacity : style.Opacity,
				CellHorizontalAlignment = style.CellHorizontalAlignment ?? CellHorizontalAlignment,
				CellVerticalAligment = style.CellVerticalAligment ?? CellVerticalAligment,
				FrozenlineColor = style.FrozenlineColor ?? FrozenlineColor
			};
		}
	}
}
