/*
 * Two classes describe a sequence run. ExecuteSequenceConfig holds a list of inputs plus cycle
 * settings, and each ExecuteSequenceInput pairs a target with a list of service inputs.
 * ExecuteSequenceConfig.CompareTo orders by the inputs array first and delegates each element to
 * ExecuteSequenceInput.CompareTo, which orders by target and then by its services. Cycle time and
 * the cyclic flag decide only when all the inputs tie.
 */
using System;

namespace Calrito.Sda
{
  
   
    public class ExecuteSequenceConfig: IComparable
    {
        /// <summary>
        /// Compared element by element through ExecuteSequenceInput.CompareTo. A null element on
        /// this side throws.
        /// </summary>
        public ExecuteSequenceInput[] inputs { get; set; }
        public UInt32 CycleTime { get; set; }
        public Boolean IsCyclic { get; set; }

        public virtual Int32 CompareTo(object obj)
        {
            if (obj == null)
            {
                return 1;
            }
            ExecuteSequenceConfig s = (obj as ExecuteSequenceConfig);
            if (s == null)
            {
                throw new Exception("Cannot compare these items!");
            }

            int cmpResult;

            // A null inputs array sorts before a set one, and a shorter array sorts before a
            // longer one.
            if (this.inputs == null)
            {
                if (s.inputs != null)
                    return -1;
            }
            else
            {
                if (s.inputs == null)
                    return 1;
                else
                {
                    cmpResult = this.inputs.Length.CompareTo(s.inputs.Length);
                    switch (cmpResult)
                    {
                        case -1: return -1; 
                        case  1: return 1;  
                        default: break;     
                    }
                    for(int i = 0; i < this.inputs.Length; ++i)
                    {
                        // compare
                        cmpResult = this.inputs[i].CompareTo(s.inputs[i]);
                        switch (cmpResult)
                        {
                            case -1: return -1; 
                            case  1: return 1;  
                            default: break;     
                        }
                    }//for
                }
            }//if (this.inputs == null)

            // compare
            cmpResult = this.CycleTime.CompareTo(s.CycleTime);
            switch (cmpResult)
            {
                case -1: return -1; // this is smaller.
                case 1: return 1; 	// this is greater.
                default: break; 	// must be equal.
            }

            // compare
            cmpResult = this.IsCyclic.CompareTo(s.IsCyclic);
            switch (cmpResult)
            {
                case -1: return -1; // this is smaller.
                case 1: return 1; 	// this is greater.
                default: break; 	// must be equal.
            }



            return 0; // all compared equals
        }
    }
 
    /// <summary>
    /// Pairs a target name with its service inputs. Ordered by target text, then by the services
    /// array.
    /// </summary>
    public class ExecuteSequenceInput: IComparable
    {
        public string target { get; set; } = "";
        public ServiceInput[] services { get; set; }

        public virtual Int32 CompareTo(object obj)
        {
            if (obj == null)
            {
                return 1;
            }
            ExecuteSequenceInput s = (obj as ExecuteSequenceInput);
            if (s == null)
            {
                throw new Exception("Cannot compare these items!");
            }

            int cmpResult;

            // compare
            cmpResult = Math.Sign(this.target.CompareTo(s.target));
            switch (cmpResult)
            {
                case -1: return -1; // this is smaller.
                case 1: return 1; 	// this is greater.
                default: break; 	// must be equal.
            }


            // Services follow the same array rule: null first, then by length, then through each
            // ServiceInput's CompareTo at each index.
            if (this.services == null)
            {
                if (s.services != null)
                    return -1;
            }
            else
            {
                if (s.services == null)
                    return 1;
                else
                {
                    cmpResult = this.services.Length.CompareTo(s.services.Length);
                    switch (cmpResult)
                    {
                        case -1: return -1; 
                        case  1: return 1;  
                        default: break;     
                    }
                    for(int i = 0; i < this.services.Length; ++i)
                    {
                        // compare
                        cmpResult = this.services[i].CompareTo(s.services[i]);
                        switch (cmpResult)
                        {
                            case -1: return -1; 
                            case  1: return 1;  
                            default: break;     
                        }
                    }//for
                }
            }//if (this.services == null)


            // Zero only when the target and every service tie.
            return 0; // all compared equals
        }
    }

}
