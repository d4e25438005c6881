/*
 * Holds the sender address that the server context's current email settings return.
 */
using System.ComponentModel;

namespace GrapeCity.Forguncy.Commands
{
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class EmailSetting
    {
        public string FromAddress { get; set; }
    }

}
