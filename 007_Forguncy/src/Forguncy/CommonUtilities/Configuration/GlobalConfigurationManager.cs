using System;

namespace CommonUtilities.Configuration
{
    /// <summary>
    /// Machine-wide locations shared by the designer, the server and the tools.
    /// </summary>
    public static class GlobalConfigurationManager
    {
        /// <summary>
        /// The machine's shared documents folder; empty where the system has none (Linux), so a
        /// path combined with it is relative to the working folder.
        /// </summary>
        public static string GetCommonDocumentsFolder()
        {
            return Environment.GetFolderPath(Environment.SpecialFolder.CommonDocuments);
        }
    }
}
