using System;

namespace Calrito.Sda {
  
    /// <summary>
    /// The sort key is Target, Variant, Type, Path, Key, in declaration order.
    /// </summary>
    public class ParameterInfoConfig: IComparable
    {
        public string                           Target { get; set; } = "";
        public string                           Variant { get; set; } = "";
        public ServiceInfoType                  Type { get; set; } = ServiceInfoType.Parameters;
        public string                           Path { get; set; } = "";
        public string                           Key { get; set; } = "";

        public virtual Int32 CompareTo(object obj)
        {
            if (obj == null)
            {
                return 1;
            }
            ParameterInfoConfig s = (obj as ParameterInfoConfig);
            if (s == null)
            {
                throw new Exception("Cannot compare these items!");
            }

            int cmpResult;

            // compare
            cmpResult = Math.Sign(this.Target.CompareTo(s.Target));
            // Strings compare in the current culture, and "" sorts before any non-empty string.
            // Each string property must be non-null.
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

            // compare
            cmpResult = this.Type.CompareTo(s.Type);
            // Type is an enum, so it orders by underlying numeric value, not by name.
            switch (cmpResult)
            {
                case -1: return -1; // this is smaller.
                case 1: return 1; 	// this is greater.
                default: break; 	// must be equal.
            }

            // compare
            cmpResult = Math.Sign(this.Path.CompareTo(s.Path));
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



            return 0; // all compared equals
        }
    }
}
