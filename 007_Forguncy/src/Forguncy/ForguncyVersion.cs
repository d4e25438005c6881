using System;

namespace Forguncy
{
    /// <summary>
    /// 版本号以及编号.
    /// </summary>
    public static class ForguncyVersion
    {
        /// <summary>
        /// 版本号.
        /// </summary>
        public const string VersionString = "6.0.100.0";

        /// <summary>
        /// 产品名称.
        /// </summary>
        public const string ProductName = "Forguncy 6";

        /// <summary>
        /// 产品编号.
        /// </summary>
        public const string PID = "906";

        /// <summary>
        /// 补丁号.
        /// </summary>
        public const string UpdateString = "";

        /// <summary>
        /// 版权信息.
        /// </summary>
        public const string AssemblyCopyright = @"Copyright © 2014-2020 GrapeCity inc.";

        /// <summary>
        /// 显示用版权信息.
        /// </summary>
        public const string AssemblyCopyrightDisplay = @"Copyright © 2014-2020 GrapeCity inc. All rights reserved.";

        /// <summary>
        /// 产品版本.
        /// </summary>
        public static readonly Version Version = new Version(VersionString);

        /// <summary>
        /// 产品主版本号, 目前已经是 v6.x.y.z的版本.
        /// </summary>
        public static readonly string MainVersionString = "v" + Version.Major;

        /// <summary>
        /// 证书版本号.
        /// </summary>
        public static readonly int LicenseVersionNumber = 7779;

        /// <summary>
        /// The negated counterpart of LicenseVersionNumber.
        /// </summary>
        public static readonly int LicenseVersionNumber_CN = -7779;
    }
}
