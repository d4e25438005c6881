/*
 * Names the style properties, matching IStyleInfo's members one for one and in the same order;
 * these are the keys of ISupportStyleInitialize's default-value dictionary.
 */
namespace GrapeCity.Forguncy.CellTypes
{
    public enum StylePropertyName
    {
        Background,
        BorderLeft,
        BorderTop,
        BorderRight,
        BorderBottom,
        FontFamily,
        FontSize,
        FontStyle,
        FontWeight,
        Foreground,
        Formatter,
        Strikethrough,
        TextIndent,
        Underline,
        WordWrap,
        HorizontalAlignment,
        VerticalAlignment
    }
}
