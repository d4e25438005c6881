/*
 * Keeps fixed build identity values as constants, plus a parsed Version and a major-version label
 * computed once at type initialization.
 */
using System;

namespace GrapeCity.Forguncy.ServerApi
{
    internal static class ForguncyVersion
    {
        public const string VersionString = "6.0.100.0";
        public const string ProductName = "Forguncy 6";
        public const string PID = "906";
        public const string UpdateString = "";

        public const string AssemblyCopyright = "Copyright © 2014-2020 GrapeCity inc.";
        public const string AssemblyCopyrightDisplay = "Copyright © 2014-2020 GrapeCity inc. All rights reserved.";

        public static readonly Version Version = new Version(VersionString);
        /// <summary>
        /// Must stay below Version, since static initializers run in textual order; a major part of
        /// 6 gives "v6".
        /// </summary>
        public static readonly string MainVersionString = "v" + Version.Major.ToString();

        public static readonly int LicenseVersionNumber = 7779;
        public static readonly int LicenseVersionNumber_CN = -7779;
    }
}
