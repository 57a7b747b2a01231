using System;
using System.Xml.Serialization;
using System.Net.Http.Headers;

namespace Calrito.Sda {
  ///<summary>
  ///This struct defines the matching behaviour for ECU names.
  ///@warning		Only for internal use by Calrito
  ///	</summary>
  public class TargetFilter : IComparable {
    ///<summary>	The regular expression which should match to ECU name. 	</summary>
    public string RegexString { get; set; } = "";
    ///<summary>	The stop flag defines if a following pattern should also be taken into account for matching. 	</summary>
    public bool Stop { get; set; }
    ///<summary>	The logical addressing mode 	</summary>
    public uint LogicalAddress { get; set; }

        /// <summary>
        /// Implements the IComparable interface and is used to sort SDA structs
        /// </summary>
        /// <param name="obj">reference to the other SDA struct.</param>
        /// <returns>-1: smaller, 0: equal, 1:greater</returns>
        /// <exception cref="Exception">if 'obj' is no reference to an SDA struct.</exception>
        public virtual int CompareTo(object obj)
        {
            // A null argument sorts first, so any filter compares greater than null.
            if (obj == null)
            {
                return 1;
            }

            if (!(obj is TargetFilter otherObj))
            {
                throw new Exception("Cannot compare these items!");
            }

            int result;
            // The pattern is compared as plain text using the current culture, not as a regular
            // expression. Two patterns that match the same names can still compare unequal.
            result = Math.Sign(RegexString.CompareTo(otherObj.RegexString));
            switch(result)
            {
                case -1: return -1;
                case 1: return 1;
                default:
                    break;
            }
            // When the patterns are equal, filters without the stop flag (false) sort before those
            // with it.
            result = Stop.CompareTo(otherObj.Stop);
            switch(result)
            {
                case -1: return -1;
                case 1: return 1;
                default:
                    break;
            }
            // The logical address is the last tie-breaker.
            result = LogicalAddress.CompareTo(otherObj.LogicalAddress);
            switch(result)
            {
                case -1: return -1;
                case 1: return 1;
                default:
                    break;
            }
            return 0;
        }
  } //class TargetFilter
} // namespace Calrito.Sda
