/*
 * Holds a readable and writable list of UIPermission entries.
 */
using System.Collections.Generic;

namespace GrapeCity.Forguncy.CellTypes
{
    public interface ISupportUIPermission
    {
        List<UIPermission> UIPermissions { get; set; }
    }
}
