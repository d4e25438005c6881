/*
 * Exposes template part styles keyed by string name.
 */
using System.Collections.Generic;

namespace GrapeCity.Forguncy.CellTypes
{
    public interface IStyleTemplateInfo
    {
        Dictionary<string, TemplatePartStyle> StyleTemplateInfo { get;}
    }
}
