using System;

namespace Calrito.Sda
{
    /// <summary>
    /// Defaults turn on subdirectories and limit trace files to 20 and sessions to 10. Comparison
    /// follows declaration order: the three flags first, then the three limits.
    /// </summary>
    public class TraceFileConfig: IComparable
    {
        public bool UseSubDirectory { get; set; } = true;
        public bool LimitNumberOfTraceFiles { get; set; } = true;
        public bool LimitNumberOfTraceSessions { get; set; } = true;
        public UInt32 MaxNumberOfTraceFiles { get; set; } = 20;
        public UInt32 MaxNumberOfTraceSessions { get; set; } = 10;
        public UInt32 TraceMaxFileSize { get; set; } = 10;

        public virtual Int32 CompareTo(object obj)
        {
            if (obj == null)
            {
                return 1;
            }
            TraceFileConfig s = (obj as TraceFileConfig);
            if (s == null)
            {
                throw new Exception("Cannot compare these items!");
            }

            int cmpResult;

            // compare
            cmpResult = this.UseSubDirectory.CompareTo(s.UseSubDirectory);
            // false sorts before true. A config with UseSubDirectory off sorts before one that
            // keeps the default.
            switch (cmpResult)
            {
                case -1: return -1; // this is smaller.
                case 1: return 1; 	// this is greater.
                default: break; 	// must be equal.
            }

            // compare
            cmpResult = this.LimitNumberOfTraceFiles.CompareTo(s.LimitNumberOfTraceFiles);
            switch (cmpResult)
            {
                case -1: return -1; // this is smaller.
                case 1: return 1; 	// this is greater.
                default: break; 	// must be equal.
            }

            // compare
            cmpResult = this.LimitNumberOfTraceSessions.CompareTo(s.LimitNumberOfTraceSessions);
            switch (cmpResult)
            {
                case -1: return -1; // this is smaller.
                case 1: return 1; 	// this is greater.
                default: break; 	// must be equal.
            }

            // compare
            cmpResult = this.MaxNumberOfTraceFiles.CompareTo(s.MaxNumberOfTraceFiles);
            // Limits compare as unsigned numbers. MaxNumberOfTraceFiles 5 sorts before the default
            // 20.
            switch (cmpResult)
            {
                case -1: return -1; // this is smaller.
                case 1: return 1; 	// this is greater.
                default: break; 	// must be equal.
            }

            // compare
            cmpResult = this.MaxNumberOfTraceSessions.CompareTo(s.MaxNumberOfTraceSessions);
            switch (cmpResult)
            {
                case -1: return -1; // this is smaller.
                case 1: return 1; 	// this is greater.
                default: break; 	// must be equal.
            }

            // compare
            cmpResult = this.TraceMaxFileSize.CompareTo(s.TraceMaxFileSize);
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
