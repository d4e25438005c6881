// Example host: does the part of the designer/server that loads plugins, and no more.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Runtime.Loader;
using System.Text.Json;
using GrapeCity.Forguncy.CellTypes;
using GrapeCity.Forguncy.Commands;
using GrapeCity.Forguncy.Plugin;

namespace PluginHost
{
    public static class Host
    {
        static Host()
        {
            // A WPF host registers the pack: scheme, so plugin icons given as pack URIs parse.
            if (!UriParser.IsKnownScheme("pack"))
            {
                UriParser.Register(new GenericUriParser(GenericUriParserOptions.GenericAuthority), "pack", -1);
            }
        }

        /// <summary>
        /// Extracts a plugin zip, loads the assemblies its PluginConfig.json lists into a context
        /// of their own, and returns their public Command and CellType types.
        /// </summary>
        public static List<Type> Load(string zipFile)
        {
            string folder = Path.Combine(Path.GetTempPath(), "PluginHost", Guid.NewGuid().ToString());
            ZipFile.ExtractToDirectory(zipFile, folder);
            using var config = JsonDocument.Parse(File.ReadAllText(Path.Combine(folder, "PluginConfig.json")));
            var context = new AssemblyLoadContext(zipFile);
            return config.RootElement.GetProperty("assembly").EnumerateArray()
                .Select(file => context.LoadFromAssemblyPath(Path.Combine(folder, file.GetString())))
                .SelectMany(assembly => assembly.GetExportedTypes())
                .Where(type => !type.IsAbstract && (typeof(Command).IsAssignableFrom(type) || typeof(CellType).IsAssignableFrom(type)))
                .ToList();
        }

        /// <summary>
        /// The icon's bytes, read the way WPF resolves "pack://application:,,,/Assembly;component/path".
        /// </summary>
        public static byte[] ReadIcon(Type type)
        {
            string[] parts = Uri.UnescapeDataString(IconAttribute.GetImage(type).AbsolutePath).TrimStart('/').Split(";component/");
            var assembly = AssemblyLoadContext.GetLoadContext(type.Assembly).Assemblies.First(a => a.GetName().Name == parts[0]);
            using var resources = new ResourceReader(assembly.GetManifestResourceStream(parts[0] + ".g.resources"));
            var image = (Stream)resources.Cast<System.Collections.DictionaryEntry>().First(e => (string)e.Key == parts[1].ToLowerInvariant()).Value;
            using var bytes = new MemoryStream();
            image.CopyTo(bytes);
            return bytes.ToArray();
        }

        /// <summary>
        /// The properties the designer's property grid shows.
        /// </summary>
        public static List<PropertyDescriptor> EditableProperties(Type type)
        {
            return TypeDescriptor.GetProperties(type).Cast<PropertyDescriptor>().Where(p => p.IsBrowsable && !p.IsReadOnly).ToList();
        }

        /// <summary>
        /// Creates the plugin object, sets each text property as the designer would, and clones it.
        /// </summary>
        public static (object Original, object Clone) CreateAndClone(Type type)
        {
            object plugin = Activator.CreateInstance(type);
            foreach (var property in EditableProperties(type).Where(p => p.PropertyType == typeof(string) || p.PropertyType == typeof(object)))
            {
                property.SetValue(plugin, property.Attributes[typeof(FormulaPropertyAttribute)] != null ? "=A1" : property.Name + " value");
            }
            return (plugin, plugin is Command command ? command.Clone() : ((CellType)plugin).Clone());
        }

        public static int Main(string[] args)
        {
            foreach (var type in Load(args[0]))
            {
                Console.WriteLine($"{(typeof(Command).IsAssignableFrom(type) ? "Command" : "CellType")}: {type.FullName}");
                Console.WriteLine($"  Icon: {IconAttribute.GetImage(type)} ({ReadIcon(type).Length} bytes)");
                var (original, clone) = CreateAndClone(type);
                foreach (var property in EditableProperties(type))
                {
                    string formula = property.Attributes[typeof(FormulaPropertyAttribute)] != null ? " [FormulaProperty]" : "";
                    Console.WriteLine($"  Property: {property.Name} ({property.PropertyType.Name}){formula} = {property.GetValue(original)}");
                }
                Console.WriteLine($"  Clone: {clone} {(ReferenceEquals(original, clone) ? "same object" : "new object")}, " +
                    string.Join(", ", EditableProperties(type).Select(p => $"{p.Name} = {p.GetValue(clone)}")));
            }
            return 0;
        }
    }
}
