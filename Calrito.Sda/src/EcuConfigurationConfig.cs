using System;

namespace Calrito.Sda {
  
    
    /// <summary>
    /// The sort key is Target, Variant, Records, Mode, Direction, InfoType, FilePath, Sorting,
    /// IsStructured, Filter. FilePath comes after the enums and Filter comes last, unlike the
    /// declaration order.
    /// </summary>
    public class EcuConfigurationConfig: IComparable
    {
        public string                           Target { get; set; } = "";
        public string                           Variant { get; set; } = "";
        public string                           FilePath { get; set; } = "";
        public ConfigRecord[]                   Records { get; set; }
        public string                           Filter { get; set; } = "";
        public EcuConfigurationMode             Mode { get; set; }
        public EcuConfigurationDirection        Direction { get; set; }
        public ConfigRecordInfoType             InfoType { get; set; }
        public EcuConfigurationSorting          Sorting { get; set; }
        public bool                             IsStructured { get; set; }

        public virtual Int32 CompareTo(object obj)
        {
            if (obj == null)
            {
                return 1;
            }
            EcuConfigurationConfig s = (obj as EcuConfigurationConfig);
            if (s == null)
            {
                throw new Exception("Cannot compare these items!");
            }

            int cmpResult;

            // compare
            cmpResult = Math.Sign(this.Target.CompareTo(s.Target));
            switch (cmpResult)
            {
                case -1: return -1; // this is smaller.
                case 1: return 1; 	// this is greater.
                default: break; 	// must be equal.
            }

            // compare
            cmpResult = Math.Sign(this.Variant.CompareTo(s.Variant));
            switch (cmpResult)
            {
                case -1: return -1; // this is smaller.
                case 1: return 1; 	// this is greater.
                default: break; 	// must be equal.
            }


            // Records compare in full, recursing into any nested records. A null array sorts
            // before a non-null one.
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
                    // One record sorts before two, whatever the records hold.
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


            // compare
            cmpResult = this.Mode.CompareTo(s.Mode);
            // Mode, Direction, InfoType and Sorting are enums and order by underlying value.
            switch (cmpResult)
            {
                case -1: return -1; // this is smaller.
                case 1: return 1; 	// this is greater.
                default: break; 	// must be equal.
            }

            // compare
            cmpResult = this.Direction.CompareTo(s.Direction);
            switch (cmpResult)
            {
                case -1: return -1; // this is smaller.
                case 1: return 1; 	// this is greater.
                default: break; 	// must be equal.
            }

            // compare
            cmpResult = this.InfoType.CompareTo(s.InfoType);
            switch (cmpResult)
            {
                case -1: return -1; // this is smaller.
                case 1: return 1; 	// this is greater.
                default: break; 	// must be equal.
            }

            // compare
            cmpResult = Math.Sign(this.FilePath.CompareTo(s.FilePath));
            switch (cmpResult)
            {
                case -1: return -1; // this is smaller.
                case 1: return 1; 	// this is greater.
                default: break; 	// must be equal.
            }

            // compare
            cmpResult = this.Sorting.CompareTo(s.Sorting);
            switch (cmpResult)
            {
                case -1: return -1; // this is smaller.
                case 1: return 1; 	// this is greater.
                default: break; 	// must be equal.
            }

            // compare
            cmpResult = this.IsStructured.CompareTo(s.IsStructured);
            switch (cmpResult)
            {
                case -1: return -1; // this is smaller.
                case 1: return 1; 	// this is greater.
                default: break; 	// must be equal.
            }

            // compare
            cmpResult = Math.Sign(this.Filter.CompareTo(s.Filter));
            // Filter only decides when every other field ties.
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
