using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace ForguncyPluginCreator
{
    /// <summary>
    /// What the user enters in CreatePluginProjectWindow. Changes are announced so that a value
    /// set from code, such as the folder picked in the dialog, shows in the window.
    /// </summary>
    public class CreatePluginProjectWindowViewModel : INotifyPropertyChanged
    {
        private string _name;
        private string _pluginType;
        private string _outputPath;

        /// <summary>
        /// 插件名称
        /// </summary>
        public string Name
        {
            get { return _name; }
            set { _name = value; OnPropertyChanged(); }
        }

        /// <summary>
        /// 插件类型: "Command" 或 Resources.PluginCreatorWindow_CellType
        /// </summary>
        public string PluginType
        {
            get { return _pluginType; }
            set { _pluginType = value; OnPropertyChanged(); }
        }

        /// <summary>
        /// 输出路径
        /// </summary>
        public string OutputPath
        {
            get { return _outputPath; }
            set { _outputPath = value; OnPropertyChanged(); }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
