using System;
using System.IO;
using System.Linq;

namespace Forguncy.Common
{
    /// <summary>
    /// 名称管理
    /// </summary>
    public static class NameManager
    {
        /// <summary>
        /// Returns path with the smallest number from 1 appended whose folder name none of the
        /// existing directories has, so "Plugin" beside "Plugin" and "Plugin1" gives "Plugin2".
        /// </summary>
        public static string GetDefaultName(string path, string[] existingDirectories)
        {
            var existingNames = existingDirectories.Select(Path.GetFileName);
            string name = Path.GetFileName(path);
            int number = 1;
            while (existingNames.Contains(name + number, StringComparer.OrdinalIgnoreCase))
            {
                number++;
            }
            return path + number;
        }
    }
}
