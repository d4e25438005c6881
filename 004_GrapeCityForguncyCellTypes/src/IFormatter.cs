using System.Drawing;

namespace GrapeCity.Forguncy.CellTypes
{
    /// <summary>
    /// IForguncyFormatter 格式化接口
    /// </summary>
    public interface IForguncyFormatter
    {
        /// <summary>
        /// 格式化字符串
        /// </summary>
        string FormatString { get; }

        /// <summary>
        /// 格式化方法
        /// </summary>
        /// <param name="value">需要格式化的对象</param>
        /// <returns>格式化后的字条串</returns>
        string Format(object value);
    }

    /// <summary>
    /// Adds an editing formatter chosen by the current value, and a Format overload that can also
    /// return a color for that value. The color is nullable, so it may be left unset.
    /// </summary>
    public interface IGeneralForguncyFormatter : IForguncyFormatter
    {
        /// <summary>
        /// 根据当前的值和类型获取一个适合编辑的格式化器
        /// </summary>
        /// <param name="value">当前的值</param>
        /// <returns>格式化器</returns>
        IForguncyFormatter GetPreferredEditingFormatter(object value);

        /// <summary>
        /// 通用的格式化方法 比如单元格的颜色会随着单元格的值发生变化
        /// </summary>
        /// <param name="obj">值</param>
        /// <param name="conditionalForeColor">输出的颜色</param>
        /// <returns>返回的字符串</returns>
        string Format(object obj, out Color? conditionalForeColor);
    }
}
