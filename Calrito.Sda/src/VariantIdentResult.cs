using System;
using System.Xml.Serialization;
using System.Net.Http.Headers;

namespace Calrito.Sda {
  ///<summary>
  ///This struct holds the result of a variant identification.
  ///@warning		Only for internal use by Calrito
  ///	</summary>
  public class VariantIdentResult : IComparable {
    ///<summary>	Name of the variant where the certification function was performed. 	</summary>
    public string Variant { get; set; } = "";
    ///<summary>	Address of the target where the certification function was performed. 	</summary>
    public string Target { get; set; } = "";
    ///<summary>	Indication if the service is running (asynchronous), finished, or interrupted. 	</summary>
    public ExecutionState ExecutionState { get; set; }
    ///<summary>	Error information for the most recent error, if any occurred. 	</summary>
    public SdaError Error { get; set; }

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

            if (!(obj is VariantIdentResult otherObj))
            {
                throw new Exception("Cannot compare these items!");
            }

            // Priority is variant, execution state, error, then target. Target is compared last
            // although it is declared second, so results for one variant and state are grouped
            // together before they are split by target.
            int result;
            result = Math.Sign(Variant.CompareTo(otherObj.Variant));
            switch(result)
            {
                case -1: return -1;
                case 1: return 1;
                default:
                    break;
            }
            result = ExecutionState.CompareTo(otherObj.ExecutionState);
            switch(result)
            {
                case -1: return -1;
                case 1: return 1;
                default:
                    break;
            }
            // A result without an error sorts before one that carries an error.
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
            result = Math.Sign(Target.CompareTo(otherObj.Target));
            switch(result)
            {
                case -1: return -1;
                case 1: return 1;
                default:
                    break;
            }
            return 0;
        }
  } //class VariantIdentResult
} // namespace Calrito.Sda
