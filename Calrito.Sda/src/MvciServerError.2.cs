using System;
using System.Xml.Serialization;
using System.Net.Http.Headers;

namespace Calrito.Sda {
  ///<summary>	MVCI error structure 	</summary>
  public class MvciServerError : IComparable {
    ///<summary>	MVCI error code. 	</summary>
    public uint ErrorCode { get; set; }
    ///<summary>	MVCI error message. 	</summary>
    public string ErrorText { get; set; } = "";
    ///<summary>	Vendor error code. 	</summary>
    public uint VendorCode { get; set; }
    ///<summary>	Vendor error message. 	</summary>
    public string VendorCodeText { get; set; } = "";
    ///<summary>	Error source. 	</summary>
    public string Source { get; set; } = "";
    ///<summary>	Error-occurrence line. 	</summary>
    public uint Line { get; set; }

        /// <summary>
        /// Implements the IComparable interface and is used to sort SDA structs
        /// </summary>
        /// <param name="obj">reference to the other SDA struct.</param>
        /// <returns>-1: smaller, 0: equal, 1:greater</returns>
        /// <exception cref="Exception">if 'obj' is no reference to an SDA struct.</exception>
        public virtual int CompareTo(object obj)
        {
            // A null argument sorts first, so any MVCI error compares greater than null.
            if (obj == null)
            {
                return 1;
            }

            if (!(obj is MvciServerError otherObj))
            {
                throw new Exception("Cannot compare these items!");
            }

            int result;
            // Fields are compared in declaration order: error code, error text, vendor code,
            // vendor text, source, line. A numeric code outranks its text, so code 5 with text "z"
            // sorts before code 6 with text "a".
            result = ErrorCode.CompareTo(otherObj.ErrorCode);
            switch(result)
            {
                case -1: return -1;
                case 1: return 1;
                default:
                    break;
            }
            // Text fields use the current culture, and none of them may be null on this object.
            result = Math.Sign(ErrorText.CompareTo(otherObj.ErrorText));
            switch(result)
            {
                case -1: return -1;
                case 1: return 1;
                default:
                    break;
            }
            result = VendorCode.CompareTo(otherObj.VendorCode);
            switch(result)
            {
                case -1: return -1;
                case 1: return 1;
                default:
                    break;
            }
            result = Math.Sign(VendorCodeText.CompareTo(otherObj.VendorCodeText));
            switch(result)
            {
                case -1: return -1;
                case 1: return 1;
                default:
                    break;
            }
            result = Math.Sign(Source.CompareTo(otherObj.Source));
            switch(result)
            {
                case -1: return -1;
                case 1: return 1;
                default:
                    break;
            }
            // Line is the last tie-breaker: errors from the same source that differ only in line
            // are ordered by line number.
            result = Line.CompareTo(otherObj.Line);
            switch(result)
            {
                case -1: return -1;
                case 1: return 1;
                default:
                    break;
            }
            return 0;
        }
  } //class MvciServerError
} // namespace Calrito.Sda
