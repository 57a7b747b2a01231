/*
 * Holds the inputs for building a vehicle update configuration (update file name and content,
 * protocol, variant identification results and target filter) and orders instances through
 * CompareTo. The comparison checks the three strings first, then the two arrays, and returns at
 * the first field that differs. Arrays sort null before non-null, then shorter before longer, then
 * element by element.
 */
using System;

namespace Calrito.Sda {
  
    
    public class CreateVehicleUpdateConfigConfig: IComparable
    {
        public string                          UpdateFile { get; set; } = "";
        public string                          UpdateFileContent { get; set; } = "";
        public VariantIdentResult[]            VariantIdentResults { get; set; }
        public string[]                        FilteredTargets { get; set; }
        public string                          Protocol { get; set; } = "";

        /// <summary>
        /// Virtual, so a derived type can replace the ordering. There is no base comparison, so any
        /// non-null object of another type throws at once.
        /// </summary>
        public virtual Int32 CompareTo(object obj)
        {
            if (obj == null)
            {
                return 1;
            }
            CreateVehicleUpdateConfigConfig s = (obj as CreateVehicleUpdateConfigConfig);
            if (s == null)
            {
                throw new Exception("Cannot compare these items!");
            }

            int cmpResult;

            // compare
            cmpResult = Math.Sign(this.UpdateFile.CompareTo(s.UpdateFile));
            switch (cmpResult)
            {
                case -1: return -1; // this is smaller.
                case 1: return 1; 	// this is greater.
                default: break; 	// must be equal.
            }

            // compare
            cmpResult = Math.Sign(this.UpdateFileContent.CompareTo(s.UpdateFileContent));
            switch (cmpResult)
            {
                case -1: return -1; // this is smaller.
                case 1: return 1; 	// this is greater.
                default: break; 	// must be equal.
            }

            // compare
            cmpResult = Math.Sign(this.Protocol.CompareTo(s.Protocol));
            switch (cmpResult)
            {
                case -1: return -1; // this is smaller.
                case 1: return 1; 	// this is greater.
                default: break; 	// must be equal.
            }


            // Elements are compared through VariantIdentResult's CompareTo. A null entry on this
            // side at a compared index throws.
            if (this.VariantIdentResults == null)
            {
                if (s.VariantIdentResults != null)
                    return -1;
            }
            else
            {
                if (s.VariantIdentResults == null)
                    return 1;
                else
                {
                    cmpResult = this.VariantIdentResults.Length.CompareTo(s.VariantIdentResults.Length);
                    switch (cmpResult)
                    {
                        case -1: return -1; 
                        case  1: return 1;  
                        default: break;     
                    }
                    for(int i = 0; i < this.VariantIdentResults.Length; ++i)
                    {
                        // compare
                        cmpResult = this.VariantIdentResults[i].CompareTo(s.VariantIdentResults[i]);
                        switch (cmpResult)
                        {
                            case -1: return -1; 
                            case  1: return 1;  
                            default: break;     
                        }
                    }//for
                }
            }//if (this.VariantIdentResults == null)


            // The target filter is compared as text per index after the length check. For example,
            // {"A"} sorts before {"A","B"} on length alone.
            if (this.FilteredTargets == null)
            {
                if (s.FilteredTargets != null)
                    return -1;
            }
            else
            {
                if (s.FilteredTargets == null)
                    return 1;
                else
                {
                    cmpResult = this.FilteredTargets.Length.CompareTo(s.FilteredTargets.Length);
                    switch (cmpResult)
                    {
                        case -1: return -1; 
                        case  1: return 1;  
                        default: break;     
                    }
                    for(int i = 0; i < this.FilteredTargets.Length; ++i)
                    {
                        // compare
                        cmpResult = Math.Sign(this.FilteredTargets[i].CompareTo(s.FilteredTargets[i]));
                        switch (cmpResult)
                        {
                            case -1: return -1; 
                            case  1: return 1;  
                            default: break;     
                        }
                    }//for
                }
            }//if (this.FilteredTargets == null)



            // Zero only when all three strings and both arrays tie.
            return 0; // all compared equals
        }
    }
}
