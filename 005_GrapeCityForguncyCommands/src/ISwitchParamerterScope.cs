/*
 * Two parameterless calls, Push and Pop, for switching the parameter scope in and out.
 */
using System.ComponentModel;

namespace GrapeCity.Forguncy.Commands
{
    [EditorBrowsable(EditorBrowsableState.Never)]
    public interface ISwitchParamerterScope
    {
        [EditorBrowsable(EditorBrowsableState.Never)]
        void Push();

        [EditorBrowsable(EditorBrowsableState.Never)]
        void Pop();
    }
}
