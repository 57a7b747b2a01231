/*
 * Holds a configuration record (its segment, coding set, raw value, errors, execution state, ids,
 * parameters, default records, nested records and service results) and orders instances field by
 * field through CompareTo. The comparison starts with the inherited NamedItem comparison, then
 * checks the fields in a fixed order and returns at the first difference. Array fields delegate to
 * their element types' CompareTo. ConfigParameterItem and DataRecord elements run their full
 * comparison chains, and nested ConfigRecord elements make the comparison recursive.
 */
using System;

namespace Calrito.Sda {
    public class ConfigRecord: NamedItem, IComparable
    {
        public   string                      SegmentNumber {          get; set; } = "";
        public   string                      CodingSet { get; set; } = "";
        public   byte[]                      ConfigRecordValue {       get; set; } 
        public   SdaError[]                  Errors {                  get; set; }
        public   ExecutionState              ExecutionState {          get; set; }
        public   UInt32                      ServiceId { get; set; }
        public   ConfigParameterItem[]       Parameters { get; set; }
        public   DataRecord[]                DefaultConfigRecords { get; set; }
        public   UInt32                      DataId { get; set; }
        /// <summary>
        /// Nested records of the same type, so CompareTo recurses into each one in turn.
        /// </summary>
        public   ConfigRecord[]              Records { get; set; }
        public   ServiceResult[]             ServiceResults { get; set; }

        /// <summary>
        /// Returns 1 for a null argument. Otherwise the result comes from the first field below
        /// that differs, with 0 only when all tie.
        /// </summary>
        public override Int32 CompareTo(object obj)
        {
            if (obj == null)
            {
                return 1;
            }
            //  call base CompareTo() first.
            int cmpParentResult = base.CompareTo(obj);
            // Only an exact -1 or 1 from the base ends the comparison. Any other value continues
            // to the fields, just as a tie does.
            switch (cmpParentResult)
            {
                case -1: return -1; // this is smaller.
                case  1: return 1; // this is greater.
                default: break;   // must be equal.
            }

            // The base comparison runs before this cast, so a different type throws only once
            // NamedItem's comparison has tied.
            ConfigRecord s = (obj as ConfigRecord);
            if (s == null)
            {
                throw new Exception("Cannot compare these items!");
            }

            int cmpResult;

            // Bytes are ordered by null state, then by length, then by value at each index. For
            // example, {1,2} against {1,3} returns -1 at index 1, while {9} against {1,1} returns
            // -1 already on length.
            if (this.ConfigRecordValue == null)
            {
                if (s.ConfigRecordValue != null)
                    return -1;
            }
            else
            {
                if (s.ConfigRecordValue == null)
                    return 1;
                else
                {
                    cmpResult = this.ConfigRecordValue.Length.CompareTo(s.ConfigRecordValue.Length);
                    switch (cmpResult)
                    {
                        case -1: return -1; 
                        case  1: return 1;  
                        default: break;     
                    }
                    for(int i = 0; i < this.ConfigRecordValue.Length; ++i)
                    {
                        // compare
                        cmpResult = Math.Sign(this.ConfigRecordValue[i].CompareTo(s.ConfigRecordValue[i]));
                        switch (cmpResult)
                        {
                            case -1: return -1; 
                            case  1: return 1;  
                            default: break;     
                        }
                    }//for
                }
            }//if (this.ConfigRecordValue == null)

            // Errors are compared element by element through SdaError.CompareTo. A null entry on
            // this side at a compared index throws.
            if (this.Errors == null)
            {
                if (s.Errors != null)
                    return -1;
            }
            else
            {
                if (s.Errors == null)
                    return 1;
                else
                {
                    cmpResult = this.Errors.Length.CompareTo(s.Errors.Length);
                    switch (cmpResult)
                    {
                        case -1: return -1; 
                        case  1: return 1;  
                        default: break;     
                    }
                    for(int i = 0; i < this.Errors.Length; ++i)
                    {
                        // compare
                        cmpResult = this.Errors[i].CompareTo(s.Errors[i]);
                        switch (cmpResult)
                        {
                            case -1: return -1; 
                            case  1: return 1;  
                            default: break;     
                        }
                    }//for
                }
            }//if (this.Errors == null)

            // compare
            cmpResult = this.ExecutionState.CompareTo(s.ExecutionState);
            switch (cmpResult)
            {
                case -1: return -1; // this is smaller.
                case 1: return 1; 	// this is greater.
                default: break; 	// must be equal.
            }

            // compare
            cmpResult = this.ServiceId.CompareTo(s.ServiceId);
            switch (cmpResult)
            {
                case -1: return -1; // this is smaller.
                case 1: return 1; 	// this is greater.
                default: break; 	// must be equal.
            }

            // compare
            cmpResult = Math.Sign(this.SegmentNumber.CompareTo(s.SegmentNumber));
            switch (cmpResult)
            {
                case -1: return -1; // this is smaller.
                case 1: return 1; 	// this is greater.
                default: break; 	// must be equal.
            }


            // Each pair of parameters runs the whole ConfigParameterItem comparison chain, so the
            // first parameter index that differs in any of its compared fields decides the order.
            if (this.Parameters == null)
            {
                if (s.Parameters != null)
                    return -1;
            }
            else
            {
                if (s.Parameters == null)
                    return 1;
                else
                {
                    cmpResult = this.Parameters.Length.CompareTo(s.Parameters.Length);
                    switch (cmpResult)
                    {
                        case -1: return -1; 
                        case  1: return 1;  
                        default: break;     
                    }
                    for(int i = 0; i < this.Parameters.Length; ++i)
                    {
                        // compare
                        cmpResult = this.Parameters[i].CompareTo(s.Parameters[i]);
                        switch (cmpResult)
                        {
                            case -1: return -1; 
                            case  1: return 1;  
                            default: break;     
                        }
                    }//for
                }
            }//if (this.Parameters == null)


            // Elements are compared through DataRecord.CompareTo: the name via the base, then the
            // coding bytes, Rule and Key.
            if (this.DefaultConfigRecords == null)
            {
                if (s.DefaultConfigRecords != null)
                    return -1;
            }
            else
            {
                if (s.DefaultConfigRecords == null)
                    return 1;
                else
                {
                    cmpResult = this.DefaultConfigRecords.Length.CompareTo(s.DefaultConfigRecords.Length);
                    switch (cmpResult)
                    {
                        case -1: return -1; 
                        case  1: return 1;  
                        default: break;     
                    }
                    for(int i = 0; i < this.DefaultConfigRecords.Length; ++i)
                    {
                        // compare
                        cmpResult = this.DefaultConfigRecords[i].CompareTo(s.DefaultConfigRecords[i]);
                        switch (cmpResult)
                        {
                            case -1: return -1; 
                            case  1: return 1;  
                            default: break;     
                        }
                    }//for
                }
            }//if (this.DefaultConfigRecords == null)

            // compare
            cmpResult = this.DataId.CompareTo(s.DataId);
            switch (cmpResult)
            {
                case -1: return -1; // this is smaller.
                case 1: return 1; 	// this is greater.
                default: break; 	// must be equal.
            }

            // compare
            cmpResult = Math.Sign(this.CodingSet.CompareTo(s.CodingSet));
            switch (cmpResult)
            {
                case -1: return -1; // this is smaller.
                case 1: return 1; 	// this is greater.
                default: break; 	// must be equal.
            }


            // The recursion goes as deep as the records are nested. A difference anywhere inside a
            // nested record decides this comparison at that point.
            if (this.Records == null)
            {
                if (s.Records != null)
                    return -1;
            }
            else
            {
                if (s.Records == null)
                    return 1;
                else
                {
                    cmpResult = this.Records.Length.CompareTo(s.Records.Length);
                    switch (cmpResult)
                    {
                        case -1: return -1; 
                        case  1: return 1;  
                        default: break;     
                    }
                    for(int i = 0; i < this.Records.Length; ++i)
                    {
                        // compare
                        cmpResult = this.Records[i].CompareTo(s.Records[i]);
                        switch (cmpResult)
                        {
                            case -1: return -1; 
                            case  1: return 1;  
                            default: break;     
                        }
                    }//for
                }
            }//if (this.Records == null)


            // ServiceResults is the last field checked, so it decides only when every other field
            // ties.
            if (this.ServiceResults == null)
            {
                if (s.ServiceResults != null)
                    return -1;
            }
            else
            {
                if (s.ServiceResults == null)
                    return 1;
                else
                {
                    cmpResult = this.ServiceResults.Length.CompareTo(s.ServiceResults.Length);
                    switch (cmpResult)
                    {
                        case -1: return -1; 
                        case  1: return 1;  
                        default: break;     
                    }
                    for(int i = 0; i < this.ServiceResults.Length; ++i)
                    {
                        // compare
                        cmpResult = this.ServiceResults[i].CompareTo(s.ServiceResults[i]);
                        switch (cmpResult)
                        {
                            case -1: return -1; 
                            case  1: return 1;  
                            default: break;     
                        }
                    }//for
                }
            }//if (this.ServiceResults == null)


            // Zero means the base comparison and every field above tied.
            return 0; // all compared equals
        }
    }
}
