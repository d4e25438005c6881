/*
 * Declares a Forguncy command with a plain string property and a property that accepts formulas.
 */
using GrapeCity.Forguncy.Commands;
using GrapeCity.Forguncy.Plugin;

namespace CustomCommandProjectTemplate
{
    [Icon("pack://application:,,,/CustomCommandProjectTemplate;component/Resources/Icon.png")]
    public class CustomCommandProjectTemplate : Command
    {
        public string NormalProperty { get; set; }

        /// <summary>
        /// The attribute lets this value be entered as a formula instead of a fixed value.
        /// </summary>
        [FormulaProperty]
        public object FormulaProperty { get; set; }
    }
}
