/*
 * Declares a dialog window that can be shown, raises a closed event, and exposes a nullable
 * result.
 */
using System;

namespace GrapeCity.Forguncy.Commands
{
    public interface IWindow
    {
        bool? ShowDialog();

        event EventHandler Closed;

        bool? DialogResult { get; }
    }
}
