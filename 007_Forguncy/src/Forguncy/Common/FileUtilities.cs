using System;
using System.IO;
using System.Linq;

namespace Forguncy.Common
{
    /// <summary>
    /// 文件操作
    /// </summary>
    public static class FileUtilities
    {
        /// <summary>
        /// Copies the folder tree at sourceFolder into targetFolder, leaving out files whose
        /// extension is in skippedExtensions and folders, at any depth, whose name is in
        /// skippedFolderNames. Existing target files are replaced only when overwrite is true, and
        /// copied files lose their read-only attribute only when makeFilesNotReadOnly is true.
        /// </summary>
        public static void CopyFolder(string sourceFolder, string targetFolder, string[] skippedExtensions,
            string[] skippedFolderNames, bool overwrite, bool makeFilesNotReadOnly)
        {
            Directory.CreateDirectory(targetFolder);

            foreach (string file in Directory.GetFiles(sourceFolder))
            {
                if (skippedExtensions.Contains(Path.GetExtension(file), StringComparer.OrdinalIgnoreCase))
                {
                    continue;
                }

                string targetFile = Path.Combine(targetFolder, Path.GetFileName(file));
                File.Copy(file, targetFile, overwrite);
                if (makeFilesNotReadOnly)
                {
                    MakeFileNotReadOnly(targetFile);
                }
            }

            foreach (string folder in Directory.GetDirectories(sourceFolder))
            {
                if (skippedFolderNames.Contains(Path.GetFileName(folder), StringComparer.OrdinalIgnoreCase))
                {
                    continue;
                }

                CopyFolder(folder, Path.Combine(targetFolder, Path.GetFileName(folder)), skippedExtensions,
                    skippedFolderNames, overwrite, makeFilesNotReadOnly);
            }
        }

        /// <summary>
        /// Clears the read-only attribute of an existing file; does nothing otherwise.
        /// </summary>
        public static void MakeFileNotReadOnly(string file)
        {
            if (File.Exists(file) && (File.GetAttributes(file) & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
            {
                File.SetAttributes(file, File.GetAttributes(file) & ~FileAttributes.ReadOnly);
            }
        }
    }
}
