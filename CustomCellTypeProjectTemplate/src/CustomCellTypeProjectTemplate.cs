/*
 * A minimal cell type template with a pack-URI icon and one string property.
 */
using GrapeCity.Forguncy.CellTypes;
using GrapeCity.Forguncy.Plugin;

namespace CustomCellTypeProjectTemplate
{
    [Icon("pack://application:,,,/CustomCellTypeProjectTemplate;component/Resources/Icon.png")]
    public class CustomCellTypeProjectTemplate : CellType
    {
        public string MyProperty { get; set; }
    }
}
