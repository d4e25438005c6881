/*
 * xUnit tests that run the built PluginPackageTool through the dotnet command against fake plugin
 * folders. MakePlugin lays out a config file, a licence, an icon and a bin folder holding the
 * plugin, a helper, SDK libraries, build files and an earlier zip. The tests check which entries
 * the tool zips, where Debug packing copies them, and that a missing config fails. Each instance
 * works in its own temporary folder, which Dispose removes.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using Xunit;

namespace ForguncyPlugins.Tests
{
    public class PackageToolTests : IDisposable
    {
        private readonly string _work = Directory.CreateTempSubdirectory("pack").FullName;

        public void Dispose() => Directory.Delete(_work, true);

        internal static int Pack(string workingFolder, params string[] args)
        {
            // Both output streams are redirected and read to the end before waiting, and only the
            // exit code is returned.
            var start = new ProcessStartInfo("dotnet") { WorkingDirectory = workingFolder, RedirectStandardError = true, RedirectStandardOutput = true };
            // The tool's DLL is expected beside the test assembly; after it come the plugin folder
            // and, optionally, a configuration such as Debug.
            start.ArgumentList.Add(Path.Combine(AppContext.BaseDirectory, "PluginPackageTool.dll"));
            foreach (var arg in args)
            {
                start.ArgumentList.Add(arg);
            }
            using var process = Process.Start(start);
            process.StandardOutput.ReadToEnd();
            process.StandardError.ReadToEnd();
            process.WaitForExit();
            return process.ExitCode;
        }

        private string MakePlugin(string name)
        {
            var folder = Path.Combine(_work, name);
            Directory.CreateDirectory(Path.Combine(folder, "Resources", "Images"));
            Directory.CreateDirectory(Path.Combine(folder, "bin"));
            File.WriteAllText(Path.Combine(folder, "PluginConfig.json"), "{}");
            File.WriteAllText(Path.Combine(folder, "LICENSE.txt"), "MIT");
            File.WriteAllText(Path.Combine(folder, "Resources", "Images", "Icon.png"), "png");
            foreach (var file in new[] { name + ".dll", name + ".pdb", "Helper.dll", "GrapeCity.Forguncy.Plugin.dll",
                         "Forguncy.Commands.dll", "GrapeCity.Forguncy.CellTypes.dll", "app.ts", "app.js.map", "old.zip" })
            {
                File.WriteAllText(Path.Combine(folder, "bin", file), file);
            }
            // An earlier zip named after the plugin; the expected entries show it is not packed
            // into the new one.
            File.WriteAllText(Path.Combine(folder, "bin", name + ".zip"), "earlier");
            // Returned with a trailing separator, the form in which the folder is passed to the
            // tool.
            return folder + Path.DirectorySeparatorChar;
        }

        private static string[] ZipEntries(string zip)
        {
            using var archive = ZipFile.OpenRead(zip);
            return archive.Entries.Select(e => e.FullName.Replace('\\', '/')).OrderBy(n => n, StringComparer.Ordinal).ToArray();
        }

        /// <summary>
        /// Expected contents: config, licence, the icon and only the plugin's own DLL and the
        /// helper; the pdb, ts, map, other zips and the three SDK DLLs are left out.
        /// </summary>
        private static readonly string[] Packed = { "Helper.dll", "LICENSE.txt", "MyPlugin.dll", "PluginConfig.json", "Resources/Images/Icon.png" };

        [Fact]
        public void Pack_ZipsConfigResourcesAndBin_LeavingOutHostLibrariesAndBuildFiles()
        {
            var folder = MakePlugin("MyPlugin");

            Assert.Equal(0, Pack(_work, folder));

            Assert.Equal(Packed, ZipEntries(Path.Combine(folder, "bin", "MyPlugin.zip")));
            // Packing without a configuration argument creates no shared plugin folder.
            Assert.False(Directory.Exists(Path.Combine(_work, "ForguncyPluginv6.1")));
        }

        [Fact]
        public void PackDebug_CopiesIntoSharedPluginFolder_ExceptForTemplates()
        {
            var folder = MakePlugin("MyPlugin");
            var template = MakePlugin("CustomCommandProjectTemplate");

            // Debug packing also copies the packed files into ForguncyPluginv6.1/<plugin name>
            // under the working folder; for a template only the zip is made, so MyPlugin is the
            // only subfolder there.
            Assert.Equal(0, Pack(_work, folder, "Debug"));
            Assert.Equal(0, Pack(_work, template, "Debug"));

            Assert.Equal(Packed, ZipEntries(Path.Combine(folder, "bin", "MyPlugin.zip")));
            var copied = Path.Combine(_work, "ForguncyPluginv6.1", "MyPlugin");
            Assert.Equal(Packed, Directory.GetFiles(copied, "*", SearchOption.AllDirectories)
                .Select(f => Path.GetRelativePath(copied, f).Replace('\\', '/')).OrderBy(n => n, StringComparer.Ordinal));
            Assert.True(File.Exists(Path.Combine(template, "bin", "CustomCommandProjectTemplate.zip")));
            Assert.Equal(new[] { copied }, Directory.GetDirectories(Path.Combine(_work, "ForguncyPluginv6.1")));
        }

        [Fact]
        public void Pack_WithoutPluginConfig_FailsWithoutZip()
        {
            var folder = MakePlugin("NoConfig");
            // The config and the earlier zip are both removed, so any zip found afterwards would
            // have been made by this run.
            File.Delete(Path.Combine(folder, "PluginConfig.json"));
            File.Delete(Path.Combine(folder, "bin", "NoConfig.zip"));

            Assert.NotEqual(0, Pack(_work, folder));
            Assert.False(File.Exists(Path.Combine(folder, "bin", "NoConfig.zip")));
        }
    }
}
