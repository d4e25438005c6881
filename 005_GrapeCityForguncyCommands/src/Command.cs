/*
 * Abstract base for commands: subclasses override the virtual hooks to report navigation,
 * sub-commands, scope and designer property visibility, and they inherit cloning. Clone goes
 * through PluginUtilities.CommonClone, and the non-generic ICloneable.Clone forwards to it, so an
 * override applies either way.
 */
using GrapeCity.Forguncy.Plugin;
using System;
using System.ComponentModel;

namespace GrapeCity.Forguncy.Commands
{
    [GrapeCity.Forguncy.Plugin.Icon("pack://application:,,,/Forguncy;component/Images/EditingCommand16.png")]
    public abstract class Command : ICloneable
    {
        public virtual bool WillNavigateOrReload()
        {
            return false;
        }

        public virtual bool ContainSubCommands()
        {
            return false;
        }

        /// <summary>
        /// 注释说明
        /// </summary>
        [DefaultValue(null)]
        [Browsable(false)]
        public string Comments { get; set; }

        [DefaultValue(false)]
        [Browsable(false)]
        public bool Disabled { get; set; }

        /// <summary>
        /// Casts with as, so a clone of an unexpected type comes back as null rather than throwing.
        /// </summary>
        public virtual Command Clone()
        {
            return PluginUtilities.CommonClone(this) as Command;
        }

        public override string ToString()
        {
            // Returns the runtime type name, so each subclass shows its own class name.
            return GetType().Name;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// 获取命令将影响到的作用域
        /// </summary>
        /// <returns></returns>
        public virtual CommandScope GetCommandScope()
        {
            // Every scope but Notification, which is 239 as flags.
            return CommandScope.NoneNotification;
        }

        public virtual void InitDefaultPropertyValues()
        {
        }

        public virtual bool GetDesignerPropertyVisible(string propertyName, CommandScope commandScope)
        {
            return true;
        }
    }
}
