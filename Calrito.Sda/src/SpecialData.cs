/*
 * Holds one named item of data with its content, a text id and a description. It gives these items
 * an ordering in which name is compared first, then content, then textId, then description.
 */
using System;


namespace Calrito.Sda
{
    public class SpecialData : IComparable
    {
        /// <summary>
        /// Starts empty so CompareTo can call CompareTo on it; setting it to null makes that call
        /// throw.
        /// </summary>
        public string name {get; set;} = "";
        public string content {get; set;} = "";
        public string textId {get; set;} = "";
        public string description {get; set;} = "";

        /// <summary>
        /// Returns only -1, 0 or 1. A null argument returns 1, and an argument that is not a
        /// SpecialData throws.
        /// </summary>
        public virtual int CompareTo(object obj)
        {
            if (obj == null)
            {
                return 1;
            }
            var o = obj as SpecialData;
            if (o == null)
            {
                throw new Exception("Cannot compare these items!");
            }
            int tmp;

            // Math.Sign turns the culture-sensitive result into -1, 0 or 1. Items named "a" and
            // "b" return -1 here without reading content.
            tmp = Math.Sign(name.CompareTo(o.name));
            if (tmp != -1)
            {
                if (tmp == 1)
                {
                    return 1;
                }
            }
            else
            {
                return -1;
            }
            tmp = Math.Sign(content.CompareTo(o.content));
            if (tmp != -1)
            {
                if (tmp == 1)
                {
                    return 1;
                }
            }
            else
            {
                return -1;
            }
            tmp = Math.Sign(textId.CompareTo(o.textId));
            if (tmp != -1)
            {
                if (tmp == 1)
                {
                    return 1;
                }
            }
            else
            {
                return -1;
            }
            tmp = Math.Sign(description.CompareTo(o.description));
            if (tmp != -1)
            {
                if (tmp == 1)
                {
                    return 1;
                }
            }
            else
            {
                return -1;
            }
            // Reached only when all four strings compare equal.
            return 0;
        }
    }
}
