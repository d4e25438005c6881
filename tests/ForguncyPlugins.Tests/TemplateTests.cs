/*
 * Integration test that packs the shipped project templates with the package tool and loads the
 * resulting archive through the plugin host. It then checks the loaded type's base class, icon URI
 * and bytes, editable properties, formula property and cloning.
 */
using System;
using System.IO;
using System.Linq;
using GrapeCity.Forguncy.CellTypes;
using GrapeCity.Forguncy.Commands;
using GrapeCity.Forguncy.Plugin;
using PluginHost;
using Xunit;

namespace ForguncyPlugins.Tests
{
    public class TemplateTests
    {
        /// <summary>
        /// Walks up from the test output folder and returns the first ancestor, starting with that
        /// folder itself, that holds the solution file.
        /// </summary>
        internal static string RepositoryFolder()
        {
            var folder = new DirectoryInfo(AppContext.BaseDirectory);
            while (!File.Exists(Path.Combine(folder.FullName, "ForguncyPlugins.slnx")))
            {
                folder = folder.Parent;
            }
            return folder.FullName;
        }

        /// <summary>
        /// The command template expects two properties, the second of them a formula property. The
        /// cell type template expects one property and no formula property.
        /// </summary>
        [Theory]
        [InlineData("002_CustomCommandProjectTemplate", "CustomCommandProjectTemplate", typeof(Command), "NormalProperty,FormulaProperty", "FormulaProperty")]
        [InlineData("CustomCellTypeProjectTemplate", "CustomCellTypeProjectTemplate", typeof(CellType), "MyProperty", null)]
        public void Template_PackedAndLoadedByHost_ShowsIconPropertiesAndClones(string folder, string name, Type baseType, string properties, string formulaProperty)
        {
            var template = Path.Combine(RepositoryFolder(), folder);
            // Rebuilds the template's config, icon and compiled library under a temporary folder,
            // in the name/Resources and name/bin layout handed to the packer.
            var work = Directory.CreateTempSubdirectory("template").FullName;
            var plugin = Path.Combine(work, name);
            Directory.CreateDirectory(Path.Combine(plugin, "Resources"));
            Directory.CreateDirectory(Path.Combine(plugin, "bin"));
            File.Copy(Path.Combine(template, "PluginConfig.json"), Path.Combine(plugin, "PluginConfig.json"));
            File.Copy(Path.Combine(template, "Resources", "Icon.png"), Path.Combine(plugin, "Resources", "Icon.png"));
            File.Copy(Path.Combine(template, "bin", name + ".dll"), Path.Combine(plugin, "bin", name + ".dll"));
            // A return of 0 means packing succeeded, and the archive is then expected in the
            // plugin's bin folder.
            Assert.Equal(0, PackageToolTests.Pack(work, plugin + Path.DirectorySeparatorChar));

            var type = Assert.Single(Host.Load(Path.Combine(plugin, "bin", name + ".zip")));

            Assert.Equal(name, type.Name);
            Assert.True(baseType.IsAssignableFrom(type));
            Assert.Equal(new Uri($"pack://application:,,,/{name};component/Resources/Icon.png"), IconAttribute.GetImage(type));
            Assert.Equal(File.ReadAllBytes(Path.Combine(template, "Resources", "Icon.png")), Host.ReadIcon(type));
            var editable = Host.EditableProperties(type);
            Assert.Equal(properties.Split(','), editable.Select(p => p.Name));
            Assert.Equal(formulaProperty, editable.SingleOrDefault(p => p.Attributes[typeof(FormulaPropertyAttribute)] != null)?.Name);

            // Every editable property must match between original and clone, and the first
            // property is expected to hold its name followed by " value".
            var (original, clone) = Host.CreateAndClone(type);
            Assert.NotSame(original, clone);
            Assert.IsType(type, clone);
            Assert.All(editable, p => Assert.Equal(p.GetValue(original), p.GetValue(clone)));
            Assert.Equal(properties.Split(',')[0] + " value", editable[0].GetValue(clone));
            // This line runs only if every assert passes, so a failing run leaves the temporary
            // folder behind.
            Directory.Delete(work, true);
        }
    }
}
