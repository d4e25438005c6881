using System;

namespace Forguncy
{
    /// <summary>
    /// 插件所使用的版本信息
    /// </summary>
    public static class ForguncyVersionPlugin
    {
        /// <summary>
        /// 当前插件版本
        /// </summary>
        public const string VersionString = "6.0.100.0";

        public const string ProductName = "Forguncy 6";

        public const string PID = "906";

        public static readonly Version Version = new Version(VersionString);

        /// <summary>
        /// Static fields initialize in textual order, so `Version` is already parsed when this line
        /// runs.
        /// </summary>
        public static readonly string MainVersionString = $"v{Version.Major}";

        public const string UpdateString = "";
        public const string AssemblyCopyright = "Copyright © 2014-2020 GrapeCity inc.";
        public const string AssemblyCopyrightDisplay = "Copyright © 2014-2020 GrapeCity inc. All rights reserved.";
        public static readonly int LicenseVersionNumber = 7779;
        public static readonly int LicenseVersionNumber_CN = -7779;
    }
}
