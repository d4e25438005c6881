/*
 * Packages a plugin project into a zip archive. Main stages the needed files in a fresh temp
 * folder, zips that folder into the project's bin folder, and in Debug mode also copies the staged
 * files to a shared documents folder. The finally block deletes the staging folder. CopyFolder and
 * MakeFileNotReadOnly do the copying and clear read-only flags.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;

namespace PluginPackageTool
{
    class Program
    {
        static void Main(string[] args)
        {
            Console.WriteLine("Begin");
            // args[0] is not checked, so a run without arguments throws here.
            string projectFolder = args[0];

            bool debug = false;
            // Debug mode is on only with exactly two arguments whose second is exactly "Debug".
            if (args.Length == 2 && args[1] == "Debug")
            {
                debug = true;
            }

            string tempFolder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(tempFolder);
            
            try
            {
                // PluginConfig.json is required; if it is missing, File.Copy throws and the
                // finally block still removes the temp folder.
                File.Copy(Path.Combine(projectFolder, "PluginConfig.json"), Path.Combine(tempFolder, "PluginConfig.json"));
                if (File.Exists(Path.Combine(projectFolder, "LICENSE.txt")))
                {
                    File.Copy(Path.Combine(projectFolder, "LICENSE.txt"), Path.Combine(tempFolder, "LICENSE.txt"));
                    MakeFileNotReadOnly(Path.Combine(tempFolder, "LICENSE.txt"));
                }
                MakeFileNotReadOnly(Path.Combine(tempFolder, "PluginConfig.json"));

                CopyFolder(Path.Combine(projectFolder, "Resources"), Path.Combine(tempFolder, "Resources"));
                // The contents of bin go to the staging root rather than a subfolder, leaving out
                // the three listed DLLs.
                CopyFolder(Path.Combine(projectFolder, "bin"), tempFolder, new HashSet<string>()
                {
                    "GrapeCity.Forguncy.Plugin.dll",
                    "Forguncy.Commands.dll",
                    "GrapeCity.Forguncy.CellTypes.dll",
                });
                // A trailing separator matters here: "C:\p\MyPlugin\" gives "MyPlugin", but
                // "C:\p\MyPlugin" gives "p".
                string pluginName = Path.GetFileName(Path.GetDirectoryName(projectFolder));
                string outputZipFile = Path.Combine(projectFolder, "bin", pluginName + ".zip");
                // The old zip is removed first because ZipFile.CreateFromDirectory throws when the
                // target already exists.
                if (File.Exists(outputZipFile))
                {
                    MakeFileNotReadOnly(outputZipFile);
                    File.Delete(outputZipFile);
                }
                ZipFile.CreateFromDirectory(tempFolder, outputZipFile);
                if (debug)
                {
                    if (pluginName != "CustomCommandProjectTemplate" && pluginName != "CustomCellTypeProjectTemplate")
                    {
                        string debugFolder = CommonUtilities.Configuration.GlobalConfigurationManager.GetCommonDocumentsFolder();
                        // With major version 6 this gives "v6.1", so the folder is
                        // "ForguncyPluginv6.1\<pluginName>".
                        string version = Forguncy.ForguncyVersion.MainVersionString + ".1";
                        debugFolder = Path.Combine(debugFolder, $"ForguncyPlugin{version}", pluginName);
                        CopyFolder(tempFolder, debugFolder);
                    }
                }
            }
            finally
            {
                Directory.Delete(tempFolder, true);
            }
        }

        /// <summary>
        /// Clears only the ReadOnly bit and keeps other attributes; a missing file is ignored.
        /// </summary>
        public static void MakeFileNotReadOnly(string fileName)
        {
            //判断当前文件是不是只读，如果是只读 将其只读属性取消；如果不是只读 则不做操作
            if (File.Exists(fileName) && (File.GetAttributes(fileName) & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                File.SetAttributes(fileName, File.GetAttributes(fileName) & ~FileAttributes.ReadOnly);
        }

        public static void CopyFolder(string sourcePath, string destinationPath, HashSet<string> skipfiles = null)
        {
            if (!Directory.Exists(destinationPath))
            {
                Directory.CreateDirectory(destinationPath);
            }

            //Now Create all of the directories
            foreach (string dirPath in Directory.GetDirectories(sourcePath, "*", SearchOption.AllDirectories))
            {
                // Maps paths by replacing every occurrence of sourcePath in the string, not only
                // the prefix.
                Directory.CreateDirectory(dirPath.Replace(sourcePath, destinationPath));
            }

            //Copy all the files & Replaces any files with the same name
            foreach (string srcFile in Directory.GetFiles(sourcePath, "*.*", SearchOption.AllDirectories))
            {
                // The skip list matches bare file names at any depth, case-sensitively.
                if (skipfiles != null && skipfiles.Contains(Path.GetFileName(srcFile)))
                {
                    continue;
                }

                // Extension checks are case-sensitive except the ".js.map" test, which lowercases
                // first.
                if (Path.GetExtension(srcFile) == ".pdb" || Path.GetExtension(srcFile) == ".ts" || Path.GetFileName(srcFile).ToLower().EndsWith(".js.map") || Path.GetExtension(srcFile) == ".zip")
                {
                    continue;
                }

                string destFile = srcFile.Replace(sourcePath, destinationPath);
                File.Copy(srcFile, destFile, true);

                // Copies keep the source's read-only flag, which would block later overwrites and
                // deletes.
                MakeFileNotReadOnly(destFile);
            }
        }
    }
}
