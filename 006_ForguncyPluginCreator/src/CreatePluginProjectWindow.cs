/*
 * Creates a new plugin project on disk from a template folder. The OK handler checks the name and
 * output folder, picks the template and dependency version from the selected plugin type, and
 * chooses a target folder that does not clash with an existing one. It then copies the template,
 * and RenameFiles replaces the template name in file contents and file names. ChangeConfig then
 * fills the placeholders in PluginConfig.json. The view model set in the constructor holds Name,
 * OutputPath and PluginType, which all handlers read.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows;
using Forguncy.Common;
using ForguncyPluginCreator.Properties;
using GrapeCity.Forguncy.CellTypes;
using GrapeCity.Forguncy.Commands;

namespace ForguncyPluginCreator
{
    /// <summary>
    /// CreatePluginProjectWindow.xaml 的交互逻辑
    /// </summary>
    public partial class CreatePluginProjectWindow : Window
    {
        public CreatePluginProjectWindow()
        {
            InitializeComponent();

            this.DataContext = new CreatePluginProjectWindowViewModel();
        }

        /// <summary>
        /// Null if DataContext is ever replaced by an object of another type.
        /// </summary>
        private CreatePluginProjectWindowViewModel ViewModel => DataContext as CreatePluginProjectWindowViewModel;

        private void OKButton_Click(object sender, RoutedEventArgs e)
        {
            if (string.IsNullOrEmpty(ViewModel.Name))
            {
                MessageBox.Show("Name can't be null.");
                return;
            }

            var outputPath = ViewModel.OutputPath;

            if (string.IsNullOrEmpty(outputPath))
            {
                MessageBox.Show("Please select a folder.");
                return;
            }

            // Defaults to the command template and the version of the assembly defining Command;
            // choosing cell type switches both to the CellType counterparts.
            var templateName = "CustomCommandProjectTemplate";
            var version = typeof(Command).Assembly.GetName().Version.ToString();
            if (ViewModel.PluginType == Properties.Resources.PluginCreatorWindow_CellType)
            {
                templateName = "CustomCellTypeProjectTemplate";
                version = typeof(CellType).Assembly.GetName().Version.ToString();
            }

            string tempOutputPath = Path.Combine(outputPath, ViewModel.Name);
            // When a folder with the project name already exists, NameManager.GetDefaultName is
            // given that path and the existing top-level folders to produce another target path.
            if (Directory.Exists(tempOutputPath))
            {
                var directories = Directory.GetDirectories(outputPath, "*", SearchOption.TopDirectoryOnly);
                tempOutputPath = NameManager.GetDefaultName(tempOutputPath, directories);
            }


            FileUtilities.CopyFolder(templateName, tempOutputPath,
                new[] {".user", ".vspscc"}, new[] { "bin", "obj" }, false, false);

            RenameFiles(tempOutputPath, templateName, ViewModel.Name);

            ChangeConfig(tempOutputPath, version);

            if (MessageBox.Show("Create project successfully.(Click OK to copy)" + Environment.NewLine +
                                Environment.NewLine
                                + "OutputPath:" + tempOutputPath,
                    "Result",
                    MessageBoxButton.OKCancel) == MessageBoxResult.OK)
            {
                Clipboard.SetText(tempOutputPath);
            }

            Close();
        }

        private void Cancel_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void ChangeConfig(string path, string version)
        {
            // Only the first PluginConfig.json found anywhere under the project is updated.
            string file = Directory.GetFiles(path, "PluginConfig.json", SearchOption.AllDirectories).FirstOrDefault();


            string text = File.ReadAllText(file);

            text = text.Replace("%DependenceVersion%", version);
            // Each created project gets a fresh GUID.
            text = text.Replace("%PluginGUID%", Guid.NewGuid().ToString());
            // Written as "cellType" or "command", matching the plugin type that chose the
            // template.
            text = text.Replace("%PluginType%",
                ViewModel.PluginType == Properties.Resources.PluginCreatorWindow_CellType ? "cellType" : "command");

            File.WriteAllText(file, text, Encoding.UTF8);
        }

        /// <summary>
        /// 重命名文件
        /// </summary>
        private void RenameFiles(string path, string oldName, string name)
        {
            // The list is taken once before any renames, so moving files inside the loop does not
            // change what is visited.
            string[] files = Directory.GetFiles(path, "*.*", SearchOption.AllDirectories);

            foreach (string file in files)
            {
                // 修改内容
                string fileContent = File.ReadAllText(file);
                // Cleared before any write or move so copied read-only files can be changed.
                FileUtilities.MakeFileNotReadOnly(file);

                if (fileContent.Contains(oldName))
                {
                    // Every occurrence is replaced, so references such as project and namespace
                    // names now use the new name.
                    fileContent = fileContent.Replace(oldName, name);
                    File.WriteAllText(file, fileContent, Encoding.UTF8);
                }

                // 修改文件名
                if (Path.GetFileName(file).Contains(oldName))
                {
                    // The whole file name is replaced, not just the matching part:
                    // "CustomCommandProjectTemplate.csproj" with name "MyPlugin" becomes
                    // "MyPlugin.csproj".
                    string extension = Path.GetExtension(file);

                    File.Move(file, Path.Combine(Path.GetDirectoryName(file), name + extension));
                }
            }
        }

        /// <summary>
        /// 选择路径
        /// </summary>
        private void SelectPathButton_Click(object sender, RoutedEventArgs e)
        {
            using (System.Windows.Forms.FolderBrowserDialog dialog = new System.Windows.Forms.FolderBrowserDialog())
            {
                try
                {
                    // If assigning the stored path throws, the stored path is cleared and the
                    // dialog opens without a preset.
                    dialog.SelectedPath = ViewModel.OutputPath;
                }
                catch (Exception)
                {
                    ViewModel.OutputPath = null;
                }

                // Cancelling leaves OutputPath as it was.
                if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    ViewModel.OutputPath = dialog.SelectedPath;
                }
            }
        }
    }
}
