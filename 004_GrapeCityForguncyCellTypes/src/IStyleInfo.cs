/*
 * A read-only view of a cell's visual style: background and foreground colours as strings, four
 * border lines, font settings, a formatter, text decoration, indent, wrapping and alignment.
 */
using Newtonsoft.Json;

namespace GrapeCity.Forguncy.CellTypes
{
    public interface IStyleInfo
    {
        string BackgroundStr { get; }
        IBorderLine BorderLeft { get; }
        IBorderLine BorderTop { get; }
        IBorderLine BorderRight { get; }
        IBorderLine BorderBottom { get; }
        string FontFamily { get; }

        double FontSize { get;  }

        string FontStyle { get; }

        string FontWeight { get; }

        string ForegroundStr { get; }

        IForguncyFormatter Formatter { get; }

        /// <summary>
        /// Strikethrough and Underline are nullable, so null can stand apart from an explicit
        /// false.
        /// </summary>
        bool? Strikethrough { get; }

        int TextIndent { get;  }

        bool? Underline { get; }

        bool WordWrap { get; }

        ForguncyCellHorizontalAlignment HorizontalAlignment { get; }

        ForguncyCellVerticalAlignment VerticalAlignment { get; }
    }
}
