using System;
using System.Xml.Serialization;
using System.Net.Http.Headers;

namespace Calrito.Sda {
  ///<summary>
  ///This struct holds the result of reading the diagnostic trouble codes of a target.
  ///@warning		Only for internal use by Calrito
  ///	</summary>
  public class ReadDtcResult : IComparable {
    ///<summary>	Address of the target where the certification function was performed. 	</summary>
    public string Target { get; set; } = "";
    ///<summary>	DTC support indicator. 	- true if DTCs are supported by the ECU
    ///	- false if DTCs are not supported by the ECU 	</summary>
    public bool DtcSupported { get; set; } = true;
    ///<summary>	Indication if the service is running (asynchronous), finished, or interrupted. 	</summary>
    public ExecutionState ExecutionState { get; set; }
    ///<summary>	Error information for the most recent error, if any occurred. 	</summary>
    public SdaError Error { get; set; }
    ///<summary>	Read DTC results for current diagnostic trouble codes. 	</summary>
    public DtcResult[] CurrentDtcs { get; set; }

        /// <summary>
        /// Implements the IComparable interface and is used to sort SDA structs
        /// </summary>
        /// <param name="obj">reference to the other SDA struct.</param>
        /// <returns>-1: smaller, 0: equal, 1:greater</returns>
        /// <exception cref="Exception">if 'obj' is no reference to an SDA struct.</exception>
        public virtual int CompareTo(object obj)
        {
            // A null argument sorts first, so any result compares greater than null.
            if (obj == null)
            {
                return 1;
            }

            if (!(obj is ReadDtcResult otherObj))
            {
                throw new Exception("Cannot compare these items!");
            }

            int result;
            // Priority is execution state, target, error, the current DTC list, then DtcSupported.
            // Reordering these steps changes how sorted lists come out.
            result = ExecutionState.CompareTo(otherObj.ExecutionState);
            switch(result)
            {
                case -1: return -1;
                case 1: return 1;
                default:
                    break;
            }
            result = Math.Sign(Target.CompareTo(otherObj.Target));
            switch(result)
            {
                case -1: return -1;
                case 1: return 1;
                default:
                    break;
            }
            if (Error == null)
            {
                if(otherObj.Error != null)
                    return -1;
            }
            else
            {
                if(otherObj.Error == null)
                    return 1;
                result = Error.CompareTo(otherObj.Error);
                switch(result)
                {
                    case -1: return -1;
                    case 1: return 1;
                    default:
                        break;
                }
            }
            // A null DTC list sorts before any list, even an empty one, and two empty lists are
            // equal.
            if (CurrentDtcs == null)
            {
                if(otherObj.CurrentDtcs != null)
                    return -1;
            }
            else
            {
                if(otherObj.CurrentDtcs == null)
                    return 1;
                // Length decides before contents: two DTCs sort before three whatever their
                // numbers.
                result = CurrentDtcs.Length.CompareTo(otherObj.CurrentDtcs.Length);
                switch(result)
                {
                    case -1: return -1;
                    case 1: return 1;
                    default:
                        break;
                }
                for (int i = 0; i < CurrentDtcs.Length; i++) 
                {
                    // Entries on this side must not be null. The same DTCs in a different order
                    // compare unequal, because entries are matched by position.
                    result = CurrentDtcs[i].CompareTo(otherObj.CurrentDtcs[i]);
                    switch(result)
                    {
                        case -1: return -1;
                        case 1: return 1;
                        default:
                            break;
                    }
                };
            }
            // false sorts before true. When all other fields are equal, results whose DTCs are
            // unsupported come first.
            result = DtcSupported.CompareTo(otherObj.DtcSupported);
            switch(result)
            {
                case -1: return -1;
                case 1: return 1;
                default:
                    break;
            }
            return 0;
        }
  } //class ReadDtcResult
} // namespace Calrito.Sda
