/*
 * Holds a data record with a rule, coding bytes and a key, and orders records through CompareTo.
 * The comparison runs NamedItem's comparison first, then the coding bytes, then Rule, then Key,
 * stopping at the first difference.
 */
using System;

namespace Calrito.Sda
{
    public class DataRecord: NamedItem, IComparable
    {
        public string Rule { get; set; } = "";
        public byte[] CodingString { get; set; }
        public string Key { get; set; } = "";

        /// <summary>
        /// Returns 1 for null. A non-DataRecord argument throws only after the base comparison
        /// ties.
        /// </summary>
        public override Int32 CompareTo(object obj)
        {
            if (obj == null)
            {
                return 1;
            }
            //  call base CompareTo() first.
            int cmpParentResult = base.CompareTo(obj);
            switch (cmpParentResult)
            {
                case -1: return -1; // this is smaller.
                case  1: return 1; // this is greater.
                default: break;   // must be equal.
            }

            DataRecord s = (obj as DataRecord);
            if (s == null)
            {
                throw new Exception("Cannot compare these items!");
            }

            int cmpResult;

            // Null sorts before non-null, then shorter before longer, then byte by byte. For
            // example, {0x10,0x20} against {0x10,0x21} returns -1 at index 1.
            if (this.CodingString == null)
            {
                if (s.CodingString != null)
                    return -1;
            }
            else
            {
                if (s.CodingString == null)
                    return 1;
                else
                {
                    cmpResult = this.CodingString.Length.CompareTo(s.CodingString.Length);
                    switch (cmpResult)
                    {
                        case -1: return -1; 
                        case  1: return 1;  
                        default: break;     
                    }
                    for(int i = 0; i < this.CodingString.Length; ++i)
                    {
                        // compare
                        cmpResult = Math.Sign(this.CodingString[i].CompareTo(s.CodingString[i]));
                        switch (cmpResult)
                        {
                            case -1: return -1; 
                            case  1: return 1;  
                            default: break;     
                        }
                    }//for
                }
            }//if (this.CodingString == null)

            // compare
            cmpResult = Math.Sign(this.Rule.CompareTo(s.Rule));
            switch (cmpResult)
            {
                case -1: return -1; // this is smaller.
                case 1: return 1; 	// this is greater.
                default: break; 	// must be equal.
            }

            // compare
            cmpResult = Math.Sign(this.Key.CompareTo(s.Key));
            switch (cmpResult)
            {
                case -1: return -1; // this is smaller.
                case 1: return 1; 	// this is greater.
                default: break; 	// must be equal.
            }



            // Zero only when the name, bytes, Rule and Key all tie.
            return 0; // all compared equals
        }
    }
}
