/*
 * Holds a vendor module together with its DoIP nodes and orders two such modules for sorting.
 * CompareTo looks at MasterModule first and DoIPNodes second, stopping at the first difference. A
 * null on one side only sorts before the filled side, and two nulls count as equal.
 */
using System;

namespace Calrito.Sda
{
    public class DoIPModule : IComparable
    {
        /// <summary>
		/// Gets or sets a vendor module representation of a DoIPModule
		/// </summary>
        public VendorModule MasterModule { get; set; }

        /// <summary>
		/// Gets or sets a list of DoIP nodes
		/// </summary>
        public DoIPNode[] DoIPNodes { get; set; }

        #region // Methods

        /// <summary>
        /// The default sort implementation.
        /// </summary>
        /// <param name="obj">The compare to object.</param>
        /// <returns></returns>
        /// <exception cref="System.Exception">Cannot compare these items!;</exception>
        public virtual int CompareTo(object obj)
        {
            // Any instance sorts after null, while an object of another type throws instead of
            // returning a value.
            if (obj == null)
            {
                return 1;
            }

            var other = obj as DoIPModule;
            if (other == null)
            {
                throw new Exception("Cannot compare these items!");
            }

            int result;

            if (this.MasterModule == null)
            {
                if (other.MasterModule != null)
                {
                    return -1;
                }
            }
            else
            {
                if (other.MasterModule == null)
                {
                    return 1;
                }

                // This is reached only when both master modules are set, so a null is never passed
                // to the vendor module's own comparison.
                result = this.MasterModule.CompareTo(other.MasterModule);
                if (result != -1)
                {
                    if (result == 1)
                    {
                        return 1;
                    }
                }
                else
                {
                    return -1;
                }
            }

            if (this.DoIPNodes == null)
            {
                if (other.DoIPNodes != null)
                {
                    return -1;
                }
            }
            else
            {
                if (other.DoIPNodes == null)
                {
                    return 1;
                }

                // A shorter node list sorts first regardless of content: one node against two
                // gives -1. Equal lengths also keep other.DoIPNodes[i] in range for the loop.
                result = this.DoIPNodes.Length.CompareTo(other.DoIPNodes.Length);
                if (result != -1)
                {
                    if (result == 1)
                    {
                        return 1;
                    }
                }
                else
                {
                    return -1;
                }

                for (int i = 0; i < this.DoIPNodes.Length; i++)
                {
                    // Each node pair is compared by logical address, then IP address, VIN, entity
                    // ID and group ID, and the first unequal pair decides.
                    result = this.DoIPNodes[i].CompareTo(other.DoIPNodes[i]);
                    if (result != -1)
                    {
                        if (result == 1)
                        {
                            return 1;
                        }
                    }
                    else
                    {
                        return -1;
                    }
                }
            }

			// This is reached only when both fields match: both null, or arrays of equal length
			// with equal nodes.
			return 0;
        }

        #endregion
    }
}
