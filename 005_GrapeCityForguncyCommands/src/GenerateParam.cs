/*
 * Describes the parameters a server command generator exposes: each one has a name, and the list
 * and object kinds add the property names of their items or members.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace GrapeCity.Forguncy.Commands
{
    [EditorBrowsable(EditorBrowsableState.Never)]
    public abstract class GenerateParam
    {
        [EditorBrowsable(EditorBrowsableState.Never)]
        public string ParamName { get; set; }

        /// <summary>
        /// Protected, so instances come only from subclasses.
        /// </summary>
        protected GenerateParam()
        {

        }
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    public class GenerateNormalParam : GenerateParam
    {
        public GenerateNormalParam()
        {
        }
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    public class GenerateListParam : GenerateParam
    {
        [EditorBrowsable(EditorBrowsableState.Never)]
        public List<string> ItemProperties { get; set; } = new List<string>();

        public GenerateListParam()
        {
        }
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    public class GenerateObjectParam : GenerateParam
    {
        [EditorBrowsable(EditorBrowsableState.Never)]
        public List<string> SubProperties { get; set; } = new List<string>();

        public GenerateObjectParam()
        {
        }
    }
}
