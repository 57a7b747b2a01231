using System;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.ServiceModel;
using Calrito.Sda;
namespace Calrito.Sda
{
    /// <summary>
    /// Class containing constraint information.
    /// </summary>
    public class ConstraintInfo : IComparable
    {
        /// <summary>
        /// The lower limit (start of the range).
        /// </summary>
        public string LowerLimit
        {
            // The empty-string defaults keep CompareTo from dereferencing null. A null limit on
            // this instance makes CompareTo throw.
            get;set;
        } = "";
        /// <summary>
        /// The upper limit (end of the range).
        /// </summary>
        public string UpperLimit
        {
            get;set;
        } = "";
        /// <summary>
        /// Whether the lower and/or upper limits are computed based on the associated scale.
        /// </summary>
        public bool IsComputed
        {
            get;set;
        }
        /// <summary>
        /// Constraints relating to the test configuration/recipe.
        /// </summary>
        public ScaleConstraintInfo[] ScaleConstraints
        {
            get;set;
        }
        /// <summary>
        /// Compares this object to another.
        /// </summary>
        /// <param name="obj">Object to compare to.</param>
        /// <returns>0 if objects are equal, 1 if this is bigger than the other object, -1 if this is smaller than the other object.</returns>
        public virtual int CompareTo(object obj)
        {
            // A null argument sorts before any instance, and an object of another type raises an
            // exception.
            if (obj == null)
            {
                return 1;
            }
            var x = obj as ConstraintInfo;
            if (x == null)
            {
                throw new Exception("Cannot compare these items!");
            }
            // Limits are strings and compare as text, not as numbers, so "10" sorts before "9"
            // because '1' precedes '9'.
            var rv = Math.Sign(this.LowerLimit.CompareTo(x.LowerLimit));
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
            // A null ScaleConstraints array sorts before any array, an empty one included.
            // Otherwise the shorter array sorts first, whatever its contents.
            if (this.ScaleConstraints == null)
            {
                if (x.ScaleConstraints != null)
                {
                    return -1;
                }
            }
            else
            {
                if (x.ScaleConstraints == null)
                {
                    return 1;
                }
                rv = this.ScaleConstraints.Length.CompareTo(x.ScaleConstraints.Length);
                if (rv == -1)
                {
                    return -1;
                }
                if (rv == 1)
                {
                    return 1;
                }
                for (int i0 = 0; i0 < this.ScaleConstraints.Length; i0++)
                {
                    // Elements are ordered by ScaleConstraintInfo.CompareTo. A null element in
                    // this array throws a NullReferenceException, while a null element only in the
                    // other array sorts that side first.
                    rv = this.ScaleConstraints[i0].CompareTo(x.ScaleConstraints[i0]);
                    if (rv == -1)
                    {
                        return -1;
                    }
                    if (rv == 1)
                    {
                        return 1;
                    }
                }
            }
            return 0;
        }
    }
}
