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
            var other = obj as DoIPParameter;
            if (other == null)
            {
                throw new Exception("Cannot compare these items!");
            }

            int result;

            // Fields are compared in this fixed order, CombinationMode first although it is
            // declared second. The first field that differs decides the result, and later fields
            // are never read.
            result = CombinationMode.CompareTo(other.CombinationMode);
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

            result = PreselectionMode.CompareTo(other.PreselectionMode);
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

            result = Math.Sign(PreselectionValue.CompareTo(other.PreselectionValue));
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

            // Plain numeric order on milliseconds; for example, 500 sorts before the 1000 default.
            result = VehicleDiscoveryTime.CompareTo(other.VehicleDiscoveryTime);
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

            // A null list sorts before any list, including an empty one. Two null lists tie and
            // fall through to the final 0.
            if (this.IPAddresses == null)
            {
                if (other.IPAddresses != null)
                {
                    return -1;
                }
            }
            else
            {
                if (other.IPAddresses == null)
                {
                    return 1;
                }

                // Length is compared before contents, so {"b"} sorts before {"a", "c"} whatever
                // the addresses hold.
                result = this.IPAddresses.Length.CompareTo(other.IPAddresses.Length);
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

                // Equal lengths guarantee both indices exist. Elements compare pairwise in array
                // order, so the same addresses listed in another order do not tie.
                for (int i = 0; i < this.IPAddresses.Length; i++)
                {
                    result = this.IPAddresses[i].CompareTo(other.IPAddresses[i]);
                    if (result >= 0)
                    {
                        if (result > 0)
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
