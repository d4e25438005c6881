/*
 * Flags naming languages, combined with bitwise OR.
 */
using System;

namespace GrapeCity.Forguncy.CellTypes
{
    [Flags]
    public enum LanguageScope
    {
        None = 0x0,

        Chinese = 0x1,

        Japanese = 0x2,

        Korean = 0x4,

        /// <summary>
        /// All is 0x1 | 0x2 | 0x4, which is 7.
        /// </summary>
        All = Chinese | Japanese | Korean
    }
}
