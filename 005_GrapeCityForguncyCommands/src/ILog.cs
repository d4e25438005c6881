/*
 * Leveled, indented log: lines are appended with a level, indentation is raised and lowered around
 * nested output, and GetLog returns the text.
 */
namespace GrapeCity.Forguncy.Commands
{
    public enum LogLevel
    {
        /// <summary>
        /// Values run from 0 to 3 in this order, so levels compare numerically.
        /// </summary>
        None,
        Simple,
        Normal,
        Detail
    }
    public interface ILog
    {
        void AppendLine(string content, params string[] args);

        void AppendLine(string content, LogLevel logLevel = LogLevel.Detail, params string[] args);

        void AppendLine(string content, LogLevel logLevel = LogLevel.Detail, bool trancatedExceed = true, params string[] args);

        string GetLog();

        void ClearLog();

        void IncreaseIndent();

        void DecreaseIndent();

        LogLevel LogLevel { get; }


    }
}
