/*
 * Identifies one vehicle by VIN, entity id and group id, and orders these records through
 * CompareTo. The comparison checks Vin, then EntityId, then GroupId.
 */
using System;


namespace Calrito.Sda
{
    public class VehicleIdentificationResult : IComparable
    {
        public string Vin {get; set;} = "";
        public string EntityId {get; set;} = "";
        public string GroupId {get; set;} = "";

        /// <summary>
        /// Returns only -1, 0 or 1. A null argument returns 1, and an argument that is not a
        /// VehicleIdentificationResult throws.
        /// </summary>
        public virtual int CompareTo(object obj)
        {
            if (obj == null)
            {
                return 1;
            }
            var o = obj as VehicleIdentificationResult;
            if (o == null)
            {
                throw new Exception("Cannot compare these items!");
            }
            int tmp;

            // Math.Sign turns the culture-sensitive result into -1, 0 or 1, so equal VINs fall
            // through to EntityId.
            tmp = Math.Sign(Vin.CompareTo(o.Vin));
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
            tmp = Math.Sign(EntityId.CompareTo(o.EntityId));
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
            tmp = Math.Sign(GroupId.CompareTo(o.GroupId));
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
            // Reached only when all three strings compare equal.
            return 0;
        }
    }
}
