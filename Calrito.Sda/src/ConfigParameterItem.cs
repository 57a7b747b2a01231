/*
 * Holds the descriptive fields of one configuration parameter (unit, text limits, default, value
 * list, error, bit layout, raw bytes, range and current value) and gives instances an ordering
 * through CompareTo. The comparison runs the inherited NamedItem comparison first, then walks a
 * fixed list of fields and returns at the first one that differs. Strings are compared as text,
 * arrays by null state, then length, then element by element, and nested objects through their own
 * CompareTo. Zero comes back only when every field on the list ties.
 */
using System;

namespace Calrito.Sda {
    public class ConfigParameterItem: NamedItem, IComparable
    {
        public   DataType            Type { get; set; }
        public   string              Unit { get; set; } = "";
        /// <summary>
        /// Limits are strings, so CompareTo orders them as text and not as numbers.
        /// </summary>
        public   string              LowerLimit { get; set; } = "";
        public   string              UpperLimit { get; set; } = "";
        public   string              DefaultValue { get; set; } = "";
        public   string[]            ValueList { get; set; }
        public   SdaError            Error { get; set; }
        /// <summary>
        /// BytePosition, BitPosition, BitLength and Radix are not read by CompareTo, so two items
        /// that differ only in these compare as equal.
        /// </summary>
        public   int                 BytePosition { get; set; }
        public   int                 BitPosition { get; set; }
        public   int                 BitLength { get; set; }
        public   uint                DecimalPlaces { get; set; }
        public   byte                Radix { get; set; }
        public   bool                HasDefaultValue { get; set; }
        public   byte[]              RawValue { get; set; }
        /// <summary>
        /// CompareTo calls RangeInfo.CompareTo without a null check, so this item's RangeInfo must
        /// be set before it is compared.
        /// </summary>
        public   ParamRangeInfo      RangeInfo { get; set; }
        public   NameValue[]         ItemValues { get; set; }
        public   string              Value { get; set; } = "";

        /// <summary>
        /// Returns 1 for a null argument, so any item sorts after null. Otherwise the result is -1,
        /// 0 or 1, taken from the first field in the chain below that differs.
        /// </summary>
        public override Int32 CompareTo(object obj)
        {
            if (obj == null)
            {
                return 1;
            }
            //  call base CompareTo() first.
            int cmpParentResult = base.CompareTo(obj);
            // The switch ends the comparison only on exactly -1 or 1. Any other value from the
            // base is handled the same as a tie, and the field checks continue.
            switch (cmpParentResult)
            {
                case -1: return -1; // this is smaller.
                case  1: return 1; // this is greater.
                default: break;   // must be equal.
            }

            // The cast comes after the base comparison, so an object of another type reaches
            // NamedItem's comparison first. The exception is thrown only when that comparison
            // ties.
            ConfigParameterItem s = (obj as ConfigParameterItem);
            if (s == null)
            {
                throw new Exception("Cannot compare these items!");
            }

            int cmpResult;

            // compare
            cmpResult = Math.Sign(this.Unit.CompareTo(s.Unit));
            switch (cmpResult)
            {
                case -1: return -1; // this is smaller.
                case 1: return 1; 	// this is greater.
                default: break; 	// must be equal.
            }

            // compare
            cmpResult = Math.Sign(this.LowerLimit.CompareTo(s.LowerLimit));
            switch (cmpResult)
            {
                case -1: return -1; // this is smaller.
                case 1: return 1; 	// this is greater.
                default: break; 	// must be equal.
            }

            // compare
            cmpResult = Math.Sign(this.UpperLimit.CompareTo(s.UpperLimit));
            switch (cmpResult)
            {
                case -1: return -1; // this is smaller.
                case 1: return 1; 	// this is greater.
                default: break; 	// must be equal.
            }

            // compare
            cmpResult = this.Type.CompareTo(s.Type);
            switch (cmpResult)
            {
                case -1: return -1; // this is smaller.
                case 1: return 1; 	// this is greater.
                default: break; 	// must be equal.
            }

            // compare
            cmpResult = Math.Sign(this.DefaultValue.CompareTo(s.DefaultValue));
            switch (cmpResult)
            {
                case -1: return -1; // this is smaller.
                case 1: return 1; 	// this is greater.
                default: break; 	// must be equal.
            }


            // Array rule, repeated for each array field: null sorts before non-null and two nulls
            // tie, a shorter array sorts first, and equal lengths are compared index by index. For
            // example, {"a","b"} against {"a","c"} ties at index 0 and returns -1 at index 1. A
            // null element on this side throws.
            if (this.ValueList == null)
            {
                if (s.ValueList != null)
                    return -1;
            }
            else
            {
                if (s.ValueList == null)
                    return 1;
                else
                {
                    cmpResult = this.ValueList.Length.CompareTo(s.ValueList.Length);
                    switch (cmpResult)
                    {
                        case -1: return -1; 
                        case  1: return 1;  
                        default: break;     
                    }
                    for(int i = 0; i < this.ValueList.Length; ++i)
                    {
                        // compare
                        cmpResult = Math.Sign(this.ValueList[i].CompareTo(s.ValueList[i]));
                        switch (cmpResult)
                        {
                            case -1: return -1; 
                            case  1: return 1;  
                            default: break;     
                        }
                    }//for
                }
            }//if (this.ValueList == null)


            // A null Error sorts before a set one. When both are set, SdaError's own CompareTo
            // decides.
            if (this.Error == null)
            {
                if (s.Error != null)
                    return -1;
            }
            else
            {
                if (s.Error == null)
                    return 1;
                else
                {
                    // compare a specific object.
                    cmpResult = this.Error.CompareTo(s.Error);
                    switch (cmpResult)
                    {
                        case -1: return -1; 
                        case  1: return 1;  
                        default: break;     
                    }
                }
            }//if (this.Error == null)

            // compare
            cmpResult = this.DecimalPlaces.CompareTo(s.DecimalPlaces);
            switch (cmpResult)
            {
                case -1: return -1; // this is smaller.
                case 1: return 1; 	// this is greater.
                default: break; 	// must be equal.
            }

            // compare
            cmpResult = this.HasDefaultValue.CompareTo(s.HasDefaultValue);
            switch (cmpResult)
            {
                case -1: return -1; // this is smaller.
                case 1: return 1; 	// this is greater.
                default: break; 	// must be equal.
            }


            // Length is checked before the contents, so {5} sorts before {1,1}: the lengths 1 and
            // 2 decide it, and the byte values are never reached.
            if (this.RawValue == null)
            {
                if (s.RawValue != null)
                    return -1;
            }
            else
            {
                if (s.RawValue == null)
                    return 1;
                else
                {
                    cmpResult = this.RawValue.Length.CompareTo(s.RawValue.Length);
                    switch (cmpResult)
                    {
                        case -1: return -1; 
                        case  1: return 1;  
                        default: break;     
                    }
                    for(int i = 0; i < this.RawValue.Length; ++i)
                    {
                        // compare
                        cmpResult = Math.Sign(this.RawValue[i].CompareTo(s.RawValue[i]));
                        switch (cmpResult)
                        {
                            case -1: return -1; 
                            case  1: return 1;  
                            default: break;     
                        }
                    }//for
                }
            }//if (this.RawValue == null)

            // compare
            cmpResult = this.RangeInfo.CompareTo(s.RangeInfo);
            switch (cmpResult)
            {
                case -1: return -1; // this is smaller.
                case 1: return 1; 	// this is greater.
                default: break; 	// must be equal.
            }

            // compare
            cmpResult = Math.Sign(this.Value.CompareTo(s.Value));
            switch (cmpResult)
            {
                case -1: return -1; // this is smaller.
                case 1: return 1; 	// this is greater.
                default: break; 	// must be equal.
            }


            // Elements are compared through NameValue's CompareTo, and the first index that
            // differs decides.
            if (this.ItemValues == null)
            {
                if (s.ItemValues != null)
                    return -1;
            }
            else
            {
                if (s.ItemValues == null)
                    return 1;
                else
                {
                    cmpResult = this.ItemValues.Length.CompareTo(s.ItemValues.Length);
                    switch (cmpResult)
                    {
                        case -1: return -1; 
                        case  1: return 1;  
                        default: break;     
                    }
                    for(int i = 0; i < this.ItemValues.Length; ++i)
                    {
                        // compare
                        cmpResult = this.ItemValues[i].CompareTo(s.ItemValues[i]);
                        switch (cmpResult)
                        {
                            case -1: return -1; 
                            case  1: return 1;  
                            default: break;     
                        }
                    }//for
                }
            }//if (this.ItemValues == null)


            // Reached only when the base comparison and every listed field tie.
            return 0; // all compared equals
        }
    }
}
