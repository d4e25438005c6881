/*
 * Implemented by commands that describe the parameters they generate as GenerateParam entries.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace GrapeCity.Forguncy.Commands
{
    [EditorBrowsable(EditorBrowsableState.Never)]
    public interface IServerCommandParamGenerator
    {
        [EditorBrowsable(EditorBrowsableState.Never)]
        IEnumerable<GenerateParam> GetGenerateParams();
    }
}
