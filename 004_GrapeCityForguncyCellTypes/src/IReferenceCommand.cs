/*
 * Lets an object report its command lists for a given LocationIndicator, each wrapped in a
 * LocatedObject.
 */
using System.Collections.Generic;
using GrapeCity.Forguncy.Commands;
using GrapeCity.Forguncy.Plugin;

namespace GrapeCity.Forguncy.CellTypes
{
    public interface IReferenceCommand
    {
        IEnumerable<LocatedObject<List<Command>>> GetCommandList(LocationIndicator location);
    }
}
