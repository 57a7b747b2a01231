using System;

namespace Calrito.Sda
{
    /// <summary>
    /// Holds the top-level order groups and their criteria. Ordering compares the groups first,
    /// then Criteria.
    /// </summary>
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
            // Any instance sorts after null.
            if (obj == null)
            {
                return 1;
            }

            var __tmp = obj as EcuOrder;
            if (__tmp == null)
            {
                throw new Exception("Cannot compare these items!");
            }

            int __res;

            // A null group list sorts before any list, empty included. A shorter list sorts before
            // a longer one regardless of contents.
            if (this.groups == null)
            {
                if (__tmp.groups != null)
                {
                    return -1;
                }
            }
            else
            {
                if (__tmp.groups == null)
                {
                    return 1;
                }

                __res = this.groups.Length.CompareTo(__tmp.groups.Length);
                if (__res != -1)
                {
                    if (__res == 1)
                    {
                        return 1;
                    }
                }
                else
                {
                    return -1;
                }

                // Groups compare pairwise in array order, each through EcuOrderItem.CompareTo,
                // which recurses into child items.
                for (int __i = 0; __i < this.groups.Length; __i++)
                {
                    __res = this.groups[__i].CompareTo(__tmp.groups[__i]);
                    if (__res != -1)
                    {
                        if (__res == 1)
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

            // Criteria only decides when every group ties.
            __res = this.Criteria.CompareTo(__tmp.Criteria);
            if (__res != -1)
            {
                if (__res == 1)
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
