/*
 * Holds a list of order items plus a criteria value and orders two such orders for sorting.
 * CompareTo decides first on groups, where null sorts before non-null, fewer items before more,
 * and otherwise the first unequal item pair wins. Criteria is consulted only when the groups match
 * entirely.
 */
using System;

namespace Calrito.Sda
{
    public class EcuOrder : IComparable
    {
        /// <summary>
		/// Gets or sets the order groups.
		/// </summary>
        public EcuOrderItem[] groups { get; set; }

        /// <summary>
		/// Gets or sets the order criteria.
		/// </summary>
        public EcuOrderCriteria Criteria { get; set; }

        #region // Methods

        /// <summary>
        /// The default sort implementation.
        /// </summary>
        /// <param name="obj">The compare to object.</param>
        /// <returns></returns>
        /// <exception cref="System.Exception">Cannot compare these items!;</exception>
        public virtual int CompareTo(object obj)
        {
            if (obj == null)
            {
                return 1;
            }

            // A different type throws rather than being ordered, so mixing types in one sort fails
            // at the first such comparison.
            var other = obj as EcuOrder;
            if (other == null)
            {
                throw new Exception("Cannot compare these items!");
            }

            int result;

            if (this.groups == null)
            {
                if (other.groups != null)
                {
                    return -1;
                }
            }
            else
            {
                if (other.groups == null)
                {
                    return 1;
                }

                result = this.groups.Length.CompareTo(other.groups.Length);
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

                for (int i = 0; i < this.groups.Length; i++)
                {
                    // Items compare by Name, Type, logical links, TargetId, child Items, Mode,
                    // ParallelLimit and IsLin. Because child items are compared recursively, two
                    // deep trees are walked until the first difference.
                    result = this.groups[i].CompareTo(other.groups[i]);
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

            // Criteria only breaks ties: two orders whose groups differ never reach this line.
            result = this.Criteria.CompareTo(other.Criteria);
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

			return 0;
        }

        #endregion
    }
}
