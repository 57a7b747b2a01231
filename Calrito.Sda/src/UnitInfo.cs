/*
 * Holds unit exponents and an SI factor and offset, each with a validity flag, and orders
 * instances through CompareTo. Only the two validity flags take part, so units that differ only in
 * exponents, factor or offset compare as equal.
 */
using System;

namespace Calrito.Sda {
 
    
    public class UnitInfo: IComparable
    {
        public int      Length { get; set; }
        public int      Current { get; set; }
        public int      Mol { get; set; }
        public int      Lumen { get; set; }
        public int      Mass { get; set; }
        public int      Temperature { get; set; }
        public int      Time { get; set; }
        /// <summary>
        /// SiFactor defaults to 1.0, and SiOffset defaults to 0. Neither value is read by
        /// CompareTo.
        /// </summary>
        public double   SiFactor { get; set; } = 1.0;
        public bool     SiFactorValid { get; set; }
        public double   SiOffset { get; set; }
        public bool     SiOffsetValid { get; set; }

        public virtual Int32 CompareTo(object obj)
        {
            if (obj == null)
            {
                return 1;
            }
            UnitInfo s = (obj as UnitInfo);
            if (s == null)
            {
                throw new Exception("Cannot compare these items!");
            }

            int cmpResult;

            // compare
            cmpResult = this.SiFactorValid.CompareTo(s.SiFactorValid);
            switch (cmpResult)
            {
                case -1: return -1; // this is smaller.
                case 1: return 1; 	// this is greater.
                default: break; 	// must be equal.
            }

            // compare
            cmpResult = this.SiOffsetValid.CompareTo(s.SiOffsetValid);
            switch (cmpResult)
            {
                case -1: return -1; // this is smaller.
                case 1: return 1; 	// this is greater.
                default: break; 	// must be equal.
            }



            return 0; // all compared equals
        }
    }
}
