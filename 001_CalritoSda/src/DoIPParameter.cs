using System;

namespace Calrito.Sda
{
    /// <summary>
    ///  DoIP parameters used in identify procedure
    /// </summary>
    public class DoIPParameter : IComparable
    {
        /// <summary>
		/// Gets or sets the mode of the preselection.
		/// </summary>
        public PreselectionMode PreselectionMode { get; set; }

        /// <summary>
		/// Gets or sets the mode of the combination, defaults to CombinationMode.Collection
		/// </summary>
        public CombinationMode CombinationMode { get; set; } = CombinationMode.Collection;

        /// <summary>
		/// Gets or sets the preselection value. Used together with PreselectionMode.
		/// </summary>
        public string PreselectionValue { get; set; } = "";

        /// <summary>
        /// Gets or sets the direct discovery time in ms on the network before the respective node handler returns.
		/// </summary>
        public uint VehicleDiscoveryTime { get; set; } = 1000;

        /// <summary>
		/// Gets or sets the IP addresses.
		/// </summary>
        public string[] IPAddresses { get; set; }

        #region // Methods

        /// <summary>
        /// The default sort implementation.
        /// </summary>
        /// <param name="obj">The compare to object.</param>
        /// <returns></returns>
        /// <exception cref="System.Exception">Cannot compare these items!;</exception>
        public virtual int CompareTo(object obj)
        {
            // Any instance sorts after null, as the IComparable convention expects.
            if (obj == null)
            {
                return 1;
            }

            // Derived types pass this check because "as" matches subclasses; any other type throws
            // System.Exception.
            var __tmp = obj as DoIPParameter;
            if (__tmp == null)
            {
                throw new Exception("Cannot compare these items!");
            }

            int __res;

            // Fields are compared in this fixed order, CombinationMode first although it is
            // declared second. The first field that differs decides the result, and later fields
            // are never read.
            __res = CombinationMode.CompareTo(__tmp.CombinationMode);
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

            __res = PreselectionMode.CompareTo(__tmp.PreselectionMode);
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

            __res = Math.Sign(PreselectionValue.CompareTo(__tmp.PreselectionValue));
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

            // Plain numeric order on milliseconds; for example, 500 sorts before the 1000 default.
            __res = VehicleDiscoveryTime.CompareTo(__tmp.VehicleDiscoveryTime);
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

            // A null list sorts before any list, including an empty one. Two null lists tie and
            // fall through to the final 0.
            if (this.IPAddresses == null)
            {
                if (__tmp.IPAddresses != null)
                {
                    return -1;
                }
            }
            else
            {
                if (__tmp.IPAddresses == null)
                {
                    return 1;
                }

                // Length is compared before contents, so {"b"} sorts before {"a", "c"} whatever
                // the addresses hold.
                __res = this.IPAddresses.Length.CompareTo(__tmp.IPAddresses.Length);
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

                // Equal lengths guarantee both indices exist. Elements compare pairwise in array
                // order, so the same addresses listed in another order do not tie.
                for (int __i = 0; __i < this.IPAddresses.Length; __i++)
                {
                    __res = this.IPAddresses[__i].CompareTo(__tmp.IPAddresses[__i]);
                    if (__res >= 0)
                    {
                        if (__res > 0)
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

			return 0;
        }

        #endregion
    }
}
