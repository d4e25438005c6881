using System;

namespace GrapeCity.Forguncy.CellTypes
{
    public interface IWindow
    {
        /// <summary>
        /// Returns a nullable result, as DialogResult does, so callers must handle null as well as
        /// true and false.
        /// </summary>
        bool? ShowDialog();

        event EventHandler Closed;

        bool? DialogResult { get; }
    }
}
