/*
 * Defines the attributes plugin types and properties carry (server property, icon, order weight,
 * color, formula, Windows-ignored, list), the `ImageValue` setting and the `FindResultItem` search
 * hit. `CommonClone` copies an object by reflection: it creates a new instance of the same type
 * and copies every non-delegate field up the inheritance chain, cloning `ICloneable` values and
 * rebuilding lists through `CloneList`. `FindResultItem.IsEquals` compares hits by value and
 * location path.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.ComponentModel;

namespace GrapeCity.Forguncy.Plugin
{
    /// <summary>
    /// 标记插件的属性为服务端属性
    /// 服务端属性会在服务端编辑时出现
    /// 同时会被客户端获取到
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class ServerPropertyAttribute : Attribute
    {
        public ServerPropertyAttribute()
        {
        }
    }

    /// <summary>
    /// 图标属性
    /// </summary>
    public class IconAttribute : Attribute
    {
        public IconAttribute(string uri)
        {
            // `new Uri` throws for null, relative or malformed strings; the catch leaves `Image`
            // null.
            try
            {
                Image = new Uri(uri);
            }
            catch (Exception)
            {
               
            }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public Uri Image { get; set; }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public static Uri GetImage(Type type)
        {
            if(type == null)
            {
                return null;
            }
            // Because `inherit` is true, base classes are searched too; the result is null when
            // there is no `IconAttribute` or its `Image` is null.
            return (type.GetCustomAttributes(typeof(IconAttribute), true).FirstOrDefault() as IconAttribute)?.Image;
        }
    }
    /// <summary>
    /// 控制插件排序权重
    /// </summary>
    public class OrderWeightAttribute : Attribute
    {
        private int _orderWeight;
        public OrderWeightAttribute(int orderWeight = 0)
        {
            _orderWeight = orderWeight;
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public int OrderWeight => _orderWeight;

    }

    /// <summary>
    /// 不用文本框，用颜色框
    /// </summary>
    public class ColorPropertyAttribute : Attribute
    {
        public ColorPropertyAttribute(){}
    }

    /// <summary>
    /// 编辑框支持输入公式
    /// </summary>
    public class FormulaPropertyAttribute : Attribute
    {
        public FormulaPropertyAttribute()
        {

        }

        public FormulaPropertyAttribute(bool onlySupportCell)
        {
            OnlySupportCell = onlySupportCell;
        }

        /// <summary>
        /// 只支持Cell公式，不支持where,query等无数据域的公式
        /// </summary>
        public bool OnlySupportCell { get; set; }
    }

    /// <summary>
    /// Windows忽略属性
    /// </summary>
    public class WindowsIgnorePropertyAttribute : Attribute
    {
        public WindowsIgnorePropertyAttribute()
        {

        }
    }
    /// <summary>
    /// 列表属性
    /// </summary>
    public class ListPropertyAttribute : Attribute
    {
        public ListPropertyAttribute()
        {

        }
    }

    /// <summary>
    /// 图片配置
    /// 包括两种可选来源，内置/自定义
    /// </summary>
    public class ImageValue : ICloneable
    {
        /// <summary>
        /// 图片的名称或地址
        /// </summary>
        [DefaultValue(null)]
        public string Name { get; set; }

        /// <summary>
        /// 是否为内置图
        /// </summary>
        [DefaultValue(false)]
        public bool BuiltIn { get; set; }

        /// <summary>
        /// 颜色
        /// </summary>
        [DefaultValue(null)]
        public virtual string Color { get; set; }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public ImageValue Clone()
        {
            // Always builds a plain `ImageValue`, even when called on a derived type; `Color` is
            // read through its virtual getter.
            return new ImageValue
            {
                BuiltIn = this.BuiltIn,
                Name = this.Name,
                Color = this.Color
            };
        }

        /// <summary>
        /// The explicit implementation is what `CommonClone` and `CloneList` reach through their
        /// `ICloneable` casts.
        /// </summary>
        object ICloneable.Clone()
        {
            return Clone();
        }
    }

    public static class PluginUtilities
    {
        /// <summary>
        /// 简单克隆
        /// 支持克隆实现了ICloneable的字段
        /// </summary>
        public static object CommonClone(object obj)
        {
            if (obj == null)
            {
                return null;
            }
            else if (obj is IList)
            {
                // This branch is not wrapped in a try, so a `CloneList` failure here reaches the
                // caller.
                return CloneList(obj);
            }
            else
            {
                Type type = obj.GetType();
                // `Activator` needs a public parameterless constructor and throws
                // `MissingMethodException` otherwise.
                object resultValue = Activator.CreateInstance(type);

                // The loop climbs to just below object because `GetFields` does not return private
                // fields declared in base classes; inherited public and protected fields appear at
                // several levels and are copied again each time.
                while (type != typeof(object))
                {
                    var fields = type.GetFields(BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public);
                    foreach (var field in fields)
                    {
                        // Delegate fields, such as event backing fields, keep whatever the
                        // constructor set, so handlers are not carried over.
                        if (!typeof(Delegate).IsAssignableFrom(field.FieldType))
                        {
                            var fieldValue = field.GetValue(obj);
                            object toValue = fieldValue;
                            // `ICloneable` is tested before `IList`, so arrays use their own
                            // `Clone`. Other values, including plain reference types, are shared
                            // with the source.
                            if (toValue is ICloneable)
                            {
                                toValue = (fieldValue as ICloneable).Clone();
                            }
                            else if (toValue is IList)
                            {
                                // If the list cannot be rebuilt, for example because its type
                                // lacks a public parameterless constructor, the field keeps the
                                // original list reference.
                                try
                                {
                                    toValue = CloneList(fieldValue);
                                }
                                catch { }
                            }
                            field.SetValue(resultValue, toValue);

                        }
                    }
                    type = type.BaseType;
                }

                return resultValue;
            }
        }

        /// <summary>
        /// Creates a list of the same runtime type and adds the items in order: `ICloneable` items
        /// are cloned, while null and other items, including nested lists that are not
        /// `ICloneable`, are shared.
        /// </summary>
        private static object CloneList(object fieldValue)
        {
            var sourceList = fieldValue as IList;
            var newList = Activator.CreateInstance(sourceList.GetType()) as IList;

            for (int i = 0; i < sourceList.Count; i++)
            {
                object cloneEle = sourceList[i];
                if (cloneEle is ICloneable)
                {
                    cloneEle = (cloneEle as ICloneable).Clone();

                }
                newList.Add(cloneEle);

            }
            return newList;
        }
    }

    /// <summary>
    /// 查找结果的表示
    /// </summary>
    public class FindResultItem
    {
        /// <summary>
        /// 对象位置
        /// </summary>
        public LocationIndicator Location { get; set; }

        /// <summary>
        /// 命中字符
        /// </summary>
        public string Value { get; set; }

        /// <summary>
        /// Returns true only for another `FindResultItem` whose `Value` matches by `object.Equals`
        /// and whose location is also null or gives the same "|"-joined path string. Since paths
        /// compare display text, distinct objects with the same names count as equal; `Equals` and
        /// `GetHashCode` are untouched.
        /// </summary>
        public virtual bool IsEquals(object obj)
        {
            FindResultItem target = obj as FindResultItem;
            if (target == null || !object.Equals(this.Value, target.Value))
            {
                return false;
            }
            else
            {
                if (this.Location != null)
                {
                    if (target.Location == null)
                    {
                        return false;
                    }
                    else
                    {
                        return object.Equals(this.Location.GetPathString("|"), target.Location.GetPathString("|"));
                    }
                }
                else
                {
                    return (target.Location == null);
                }
            }
        }


    }
}
