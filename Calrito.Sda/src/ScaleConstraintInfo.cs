using System;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.ServiceModel;
using Calrito.Sda;
namespace Calrito.Sda
{
    /// <summary>
    /// The ScaleConstraintInfo object represents constraints relating to the test configuration/recipe.
    /// </summary>
    public class ScaleConstraintInfo : NamedItem, IComparable
    {
        /// <summary>
        /// If the items parameter value is empty
        /// - or -
        /// another scale is used in the test recipe for this item
        /// - or -
        /// the item itself is not used in the test recipe
        /// 
        /// This description field must be used.
        /// </summary>
        public string LowerLimit
        {
            get;set;
        } = "";
        /// <summary>
        /// The same rule applies as for LowerLimit.
        /// </summary>
        public string UpperLimit
        {
            get;set;
        } = "";
        /// <summary>
        /// Reflects whether the values of the parameters the LowerLimit and/or UpperLimit field is based upon are computed based on another scale parameter. If true then the LowerLimit/UpperLimit field will contain a description, otherwise a fixed value.
        /// </summary>
        public bool IsComputed
        {
            get;set;
        }
        /// <summary>
        /// The type of the limit range.
        /// </summary>
        public ParamRangeInfo RangeInfo
        {
            get;set;
        }
        /// <summary>
        /// Compares this object to another.
        /// </summary>
        /// <param name="obj">Object to compare to.</param>
        /// <returns>0 if objects are equal, 1 if this is bigger than the other object, -1 if this is smaller than the other object.</returns>
        public override int CompareTo(object obj)
        {
            // Null is handled before the base call, so the base comparison never receives null,
            // and null sorts before any instance.
            if (obj == null)
            {
                return 1;
            }
            // NamedItem's ordering decides first, and the fields below are consulted only when the
            // base reports equality.
            var rv = base.CompareTo(obj);
            if (rv == -1)
            {
                return -1;
            }
            if (rv == 1)
            {
                return 1;
            }
            // This type check runs after the base comparison. If the base returns -1 or 1 for an
            // object of another type, that result is returned and no exception is raised.
            var x = obj as ScaleConstraintInfo;
            if (x == null)
            {
                throw new Exception("Cannot compare these items!");
            }
            // Limits compare as text, so "10" sorts before "9". When IsComputed is true the limits
            // hold descriptions, which are ordered the same way.
            rv = Math.Sign(this.LowerLimit.CompareTo(x.LowerLimit));
            if (rv == -1)
            {
                return -1;
            }
            if (rv == 1)
            {
                return 1;
            }
            rv = Math.Sign(this.UpperLimit.CompareTo(x.UpperLimit));
            if (rv == -1)
            {
                return -1;
            }
            if (rv == 1)
            {
                return 1;
            }
            // When the limits match, false sorts before true.
            rv = this.IsComputed.CompareTo(x.IsComputed);
            if (rv == -1)
            {
                return -1;
            }
            if (rv == 1)
            {
                return 1;
            }
            // RangeInfo decides last, only when every other field is equal.
            rv = this.RangeInfo.CompareTo(x.RangeInfo);
            if (rv == -1)
            {
                return -1;
            }
            if (rv == 1)
            {
                return 1;
            }
            return 0;
        }
    }
}
