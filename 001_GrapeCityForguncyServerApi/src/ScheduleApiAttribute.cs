using System;
using System.ComponentModel;

namespace GrapeCity.Forguncy.ServerApi
{
    /// <summary>
    /// 配合系统功能中的调用后台方法中的StartWhen和Interval 此方法设置调用周期
    /// </summary>
    public class ScheduleApiAttribute : Attribute
    {
        /// <summary>
        /// 配合系统功能中的调用后台方法 设置调用周期
        /// </summary>
        /// <param name="startWhen">第一次开始的时间点</param>
        /// <param name="interval">周期长度</param>
        public ScheduleApiAttribute(string startWhen, string interval)
        {
            // An interval that TimeSpan cannot parse does not throw. Interval is left at
            // TimeSpan.Zero and IsValid becomes false, so readers of the attribute must check
            // IsValid before using Interval.
            var isValid = TimeSpan.TryParse(interval, out var vInterval);
            var isStartWhenPoint = TimeSpan.TryParse(startWhen, out var vStartWhen);
            StartWhen = vStartWhen;
            Interval = vInterval;
            // An empty or unparsable startWhen, including the "" passed by the one-argument
            // constructor, leaves StartWhen at zero and sets StartWhenServerStart true. "08:30"
            // gives StartWhen 8h30m and false.
            StartWhenServerStart = !isStartWhenPoint;
            IsValid = isValid;
        }

        /// <summary>
        /// 配合系统功能中的调用后台方法中的Interval 此方法设置调用周期
        /// </summary>
        /// <param name="interval">周期长度</param>
        public ScheduleApiAttribute(string interval) : this("", interval)
        {
        }

        /// <summary>
        /// 周期执行的开始时间
        /// </summary>
        public TimeSpan StartWhen { get; private set; }
        /// <summary>
        /// 周期执行的时间间隔
        /// </summary>
        public TimeSpan Interval { get; private set; }

        /// <summary>
        /// 是否在服务器启动之后立刻开始调用方法 该属性已废弃，改用 StartWhenServerStart 属性
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool StartWheServerStart { get; private set; }

        /// <summary>
        /// 是否在服务器启动之后立刻开始调用方法
        /// </summary>
        public bool StartWhenServerStart { get => StartWheServerStart; private set => StartWheServerStart = value; }

        /// <summary>
        /// 周期长度是否能够被正确解析
        /// </summary>
        public bool IsValid { get; private set; }
    }
}
