/*
 * xUnit tests for the plugin creator's build output, NameManager.GetDefaultName and
 * FileUtilities.CopyFolder. Each test instance gets a fresh temporary folder in _work, and Dispose
 * deletes that folder with everything in it, so tests never see each other's files.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using Forguncy.Common;
using Xunit;

namespace ForguncyPlugins.Tests
{
    public class CreatorTests : IDisposable
    {
        private readonly string _work = Directory.CreateTempSubdirectory("creator").FullName;

        public void Dispose() => Directory.Delete(_work, true);

        [Fact]
        public void CreatorBuild_PutsBothTemplatesBesideTheExe()
        {
            // The tests run from bin/<configuration>/<framework>, so the parent folder's name is
            // the build configuration, and the creator's net48 output is looked up under the same
            // configuration.
            var configuration = new DirectoryInfo(AppContext.BaseDirectory).Parent.Name;
            var output = Path.Combine(TemplateTests.RepositoryFolder(), "006_ForguncyPluginCreator", "bin", configuration, "net48");

            Assert.True(File.Exists(Path.Combine(output, "ForguncyPluginCreator.exe")));
            // WPF compiles XAML pages into the g.resources stream under lower-case .baml keys, so
            // this key shows the window was built in.
            var pages = Assembly.LoadFile(Path.Combine(output, "ForguncyPluginCreator.exe")).GetManifestResourceStream("ForguncyPluginCreator.g.resources");
            using (var reader = new ResourceReader(pages))
            {
                Assert.Contains("createpluginprojectwindow.baml", reader.Cast<System.Collections.DictionaryEntry>().Select(e => (string)e.Key));
            }
            foreach (var template in new[] { "CustomCommandProjectTemplate", "CustomCellTypeProjectTemplate" })
            {
                var folder = Path.Combine(output, template);
                // The copied template must still hold the %PluginGUID% placeholder unreplaced.
                Assert.Contains("%PluginGUID%", File.ReadAllText(Path.Combine(folder, "PluginConfig.json")));
                Assert.True(File.Exists(Path.Combine(folder, template + ".csproj")));
                Assert.True(File.Exists(Path.Combine(folder, "src", template + ".cs")));
                Assert.True(File.Exists(Path.Combine(folder, "Resources", "Icon.png")));
                // Resources and src must be the only subfolders, so no bin or obj folder was
                // copied beside the exe.
                Assert.Equal(new[] { "Resources", "src" }, Directory.GetDirectories(folder).Select(Path.GetFileName).OrderBy(n => n));
            }
        }

        [Fact]
        public void GetDefaultName_TakesSmallestFreeNumber()
        {
            var path = Path.Combine(_work, "MyPlugin");
            string[] Existing(params string[] names) => names.Select(n => Path.Combine(_work, n)).ToArray();

            // MyPlugin1 and MyPlugin2 are taken, so the result is 3; neither the base name itself
            // nor Other blocks any number.
            Assert.Equal(path + "3", NameManager.GetDefaultName(path, Existing("MyPlugin", "MyPlugin1", "MyPlugin2", "Other")));
            // Gaps are reused: MyPlugin1 is free, so the result is 1 even though MyPlugin2 exists.
            Assert.Equal(path + "1", NameManager.GetDefaultName(path, Existing("MyPlugin", "MyPlugin2")));
        }

        [Fact]
        public void CopyFolder_SkipsExtensionsAndNamedFoldersAtAnyDepth()
        {
            var source = Path.Combine(_work, "Template");
            foreach (var file in new[] { "T.csproj", "T.csproj.user", "T.vspscc", "PluginConfig.json", "Resources/Icon.png",
                         "src/T.cs", "src/bin/x.dll", "src/obj/y.cache", "bin/T.dll", "obj/T.assets.json" })
            {
                Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(source, file)));
                File.WriteAllText(Path.Combine(source, file), file);
            }
            File.SetAttributes(Path.Combine(source, "T.csproj"), FileAttributes.ReadOnly);
            var target = Path.Combine(_work, "New");

            // Files ending in .user and .vspscc are left out, and so is every bin and obj folder,
            // whether at the root or under src.
            FileUtilities.CopyFolder(source, target, new[] { ".user", ".vspscc" }, new[] { "bin", "obj" }, false, false);

            Assert.Equal(new[] { "PluginConfig.json", "Resources/Icon.png", "T.csproj", "src/T.cs" },
                Directory.GetFiles(target, "*", SearchOption.AllDirectories)
                    .Select(f => Path.GetRelativePath(target, f).Replace('\\', '/')).OrderBy(f => f, StringComparer.Ordinal));
            Assert.Equal("src/T.cs", File.ReadAllText(Path.Combine(target, "src", "T.cs")));
            // With makeFilesNotReadOnly false, the copy keeps the source's read-only attribute;
            // MakeFileNotReadOnly then clears it.
            Assert.True(File.GetAttributes(Path.Combine(target, "T.csproj")).HasFlag(FileAttributes.ReadOnly));
            FileUtilities.MakeFileNotReadOnly(Path.Combine(target, "T.csproj"));
            Assert.False(File.GetAttributes(Path.Combine(target, "T.csproj")).HasFlag(FileAttributes.ReadOnly));
        }

        [Fact]
        public void CopyFolder_HonoursOverwriteAndReadOnlyFlags()
        {
            var source = Path.Combine(_work, "Template");
            Directory.CreateDirectory(source);
            File.WriteAllText(Path.Combine(source, "a.txt"), "new");
            File.SetAttributes(Path.Combine(source, "a.txt"), FileAttributes.ReadOnly);
            var target = Path.Combine(_work, "Target");

            // The first copy overwrites and clears read-only; the second, with overwrite false,
            // finds a.txt already there, and File.Copy throws IOException.
            FileUtilities.CopyFolder(source, target, new string[0], new string[0], true, true);

            Assert.False(File.GetAttributes(Path.Combine(target, "a.txt")).HasFlag(FileAttributes.ReadOnly));
            Assert.Throws<IOException>(() => FileUtilities.CopyFolder(source, target, new string[0], new string[0], false, false));
        }
    }
}
