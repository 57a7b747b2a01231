/*
 * Holds the settings for a vehicle update run (protocol, update file name and content, target
 * filter, and flags for flashing, coding and verifying the coding) and orders instances through
 * CompareTo. The comparison checks the strings, then the target array, then the three flags, and
 * returns at the first difference.
 */
using System;

namespace Calrito.Sda
{
    public class UpdateVehicleConfig: IComparable
    {
        public string                           Protocol { get; set; } = "";
        public string                           UpdateFile { get; set; } = "";
        public string                           UpdateFileContent { get; set; } = "";
        public string[]                         FilteredTargets { get; set; }
        /// <summary>
        /// DoFlashing and DoCoding start as true and VerifyCoding as false, so a fresh instance has
        /// flashing and coding switched on.
        /// </summary>
        public bool                             DoFlashing { get; set; } = true;
        public bool                             DoCoding { get; set; } = true;
        public bool                             VerifyCoding { get; set; }

        /// <summary>
        /// Returns 1 for null and throws for a non-null object of another type. Otherwise it gives
        /// the sign of the first differing field.
        /// </summary>
        public virtual Int32 CompareTo(object obj)
        {
            if (obj == null)
            {
                return 1;
            }
            UpdateVehicleConfig s = (obj as UpdateVehicleConfig);
            if (s == null)
            {
                throw new Exception("Cannot compare these items!");
            }

            int cmpResult;

            // compare
            cmpResult = Math.Sign(this.Protocol.CompareTo(s.Protocol));
            switch (cmpResult)
            {
                case -1: return -1; // this is smaller.
                case 1: return 1; 	// this is greater.
                default: break; 	// must be equal.
            }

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


            // Null sorts before non-null, then shorter before longer, then each target is compared
            // as text. A null entry on this side throws.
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

            // compare
            cmpResult = this.DoFlashing.CompareTo(s.DoFlashing);
            switch (cmpResult)
            {
                case -1: return -1; // this is smaller.
                case 1: return 1; 	// this is greater.
                default: break; 	// must be equal.
            }

            // compare
            cmpResult = this.DoCoding.CompareTo(s.DoCoding);
            switch (cmpResult)
            {
                case -1: return -1; // this is smaller.
                case 1: return 1; 	// this is greater.
                default: break; 	// must be equal.
            }

            // compare
            cmpResult = this.VerifyCoding.CompareTo(s.VerifyCoding);
            switch (cmpResult)
            {
                case -1: return -1; // this is smaller.
                case 1: return 1; 	// this is greater.
                default: break; 	// must be equal.
            }



            // Zero only when the strings, the target list and all three flags tie.
            return 0; // all compared equals
        }
    }
}
