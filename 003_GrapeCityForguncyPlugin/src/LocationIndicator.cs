/*
 * Models a position as a chain of nodes, each linked to its parent, so the full location runs from
 * the root down to the current node. `Append` links a child under a node, `Enum` walks from the
 * child up to the root, and `GetPathString` reverses that walk to print the path root first.
 * Subclasses supply `DisplayString`, and object nodes also carry an object for identity lookups.
 * `LocatedObject` pairs a found value with such a chain.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace GrapeCity.Forguncy.Plugin
{
    /// <summary>
    /// 对象的位置指示
    /// 由当前节点和父节点组成链，从根到当前节点表示对象的完整位置
    /// </summary>
    public abstract class LocationIndicator
    {
        /// <summary>
        /// Assigned only inside `Append`; it stays null on a root node.
        /// </summary>
        private LocationIndicator _parent;
        public LocationIndicator Parent
        {
            get
            {
                return _parent;
            }
        }

        /// <summary>
        /// 显示用的字符串
        /// </summary>
        public abstract string DisplayString { get; }

        /// <summary>
        /// 获取完全读法
        /// </summary>
        public string FullString
        {
            get
            {
                return GetPathString("->");
            }
        }

        /// <summary>
        /// 获取树形结构的根元素
        /// </summary>
        public LocationIndicator Root
        {
            get
            {
                // `Enum` stops after the node whose parent is null, so its last item is the root;
                // a node without a parent is its own root, and the chain is walked anew on every
                // read.
                return Enum().Last();
            }
        }

        /// <summary>
        /// 追加子节点
        /// 当前节点成为被追加节点的父节点，并返回被追加的节点
        /// </summary>
        /// <param name="location"></param>
        /// <returns></returns>
        public LocationIndicator Append(LocationIndicator location)
        {
            // Any previous parent is replaced. Returning the child allows chaining:
            // `a.Append(b).Append(c)` makes `c`'s parent `b` and `b`'s parent `a`.
            location._parent = this;
            return location;
        }
        
        /// <summary>
        /// 枚举当前节点及所有父节点
        /// </summary>
        /// <returns></returns>
        public IEnumerable<LocationIndicator> Enum()
        {
            LocationIndicator tempLocation = this;
            while (tempLocation != null)
            {
                yield return tempLocation;
                tempLocation = tempLocation.Parent;
            }
        }

        /// <summary>
        /// Keeps the `DisplayString` of each node that passes `filter` (every node when it is
        /// null), reverses to root-first order, joins with `seperator`, then strips CRLF pairs. For
        /// example, root "P" with child "Q" and "|" gives "P|Q".
        /// </summary>
        public string GetPathString(string seperator, Func<LocationIndicator, bool> filter = null)
        {
            List<string> strings = new List<string>();
            foreach(var item in Enum())
            {
                if(filter == null || filter(item))
                {
                    strings.Add(item.DisplayString);
                }
            }
            strings.Reverse();
            return string.Join(seperator, strings.ToArray()).Replace("\r\n", "");
        }

    }

    public static class LocationIndicatorExtension
    {
        /// <summary>
        /// The result is always the new `PropertyIndicator`: it becomes a new root when `current`
        /// is null, or otherwise is linked under `current`.
        /// </summary>
        public static LocationIndicator AppendProperty(this LocationIndicator current, string propertyName)
        {
            PropertyIndicator location = new PropertyIndicator(propertyName);

            if (current == null)
            {
                return location;
            }
            else
            {
                return current.Append(location);
            }
        }

        /// <summary>
        /// 判断定位器是否包含obj
        /// </summary>
        public static bool ContainObject(this LocationIndicator current, object obj)
        {
            if (current == null)
            {
                return false;
            }

            // Compares by reference, since both operands are typed object, and checks this node
            // and every parent.
            return null != current.Enum().OfType<ObjectIndicator>().FirstOrDefault(i=>i.Object == obj);
        }

        public static bool ContainProperty(this LocationIndicator current, string property)
        {
            if (current == null)
            {
                return false;
            }

            // String `==` makes this match ordinal and case-sensitive.
            return null != current.Enum().OfType<PropertyIndicator>().FirstOrDefault(i => i.Name == property);
        }
    }

    /// <summary>
    /// 表示位置的文本方式
    /// </summary>
    public class NameIndicator : LocationIndicator
    {
        /// <summary>
        /// 显示名称
        /// </summary>
        public string Name { get; set; }
        public override string DisplayString
        {
            get
            {
                return Name;
            }
        }
    }

    /// <summary>
    /// 属性名称的定位方式
    /// </summary>
    public class PropertyIndicator : NameIndicator
    {
        public PropertyIndicator(string propertyName)
        {
            this.Name = propertyName;
        }
    }

    /// <summary>
    /// 表示位置的当前对象方式
    /// </summary>
    public abstract class ObjectIndicator : LocationIndicator
    {
        public object Object { get; private set; }
        public ObjectIndicator(object obj)
        {
            // Every `ObjectIndicator` therefore carries an object, so `ContainObject` never
            // matches when it is given null.
            if (obj == null)
            {
                throw new NullReferenceException();
            }
            Object = obj;
        }
    }

    /// <summary>
    /// 表示位置的当前对象方式
    /// </summary>
    public abstract class ObjectIndicator<T> : ObjectIndicator
    {
        /// <summary>
        /// A typed view over the base value; the constructor only accepts a `T`, so the cast
        /// matches what was stored.
        /// </summary>
        public new T Object
        {
            get
            {
                return (T)base.Object;
            }
        }
        public ObjectIndicator(T obj)
            :base(obj)
        {
        }
    }

    /// <summary>
    /// 表示了指定的对象，比如查找的结果
    /// </summary>
    public class LocatedObject
    {
        public LocatedObject(object obj, LocationIndicator location)
        {
            this.Object = obj;
            this.Location = location;
        }

        public LocationIndicator Location { get; set; }

        public object Object { get; set; }
    }

    /// <summary>
    /// 表示了指定的对象，比如查找的结果
    /// </summary>
    public class LocatedObject<T> : LocatedObject
    {
        public LocatedObject(T obj, LocationIndicator location) :
            base(obj, location)
        {
        }

        /// <summary>
        /// The base setter can store a value of another type, and this cast then throws
        /// `InvalidCastException`.
        /// </summary>
        public new T Object
        {
            get
            {
                return (T)base.Object;
            }
        }
    }
}
