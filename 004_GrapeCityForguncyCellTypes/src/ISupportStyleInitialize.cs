/*
 * Returns default style values for a given cell, keyed by StylePropertyName.
 */
using System.Collections.Generic;

namespace GrapeCity.Forguncy.CellTypes
{
    public interface ISupportStyleInitialize
    {
        Dictionary<StylePropertyName, object> GetDefaultStyleInfos(ICellInfo cellInfo);
    }
}
