using System;
using System.Xml.Serialization;
using System.Net.Http.Headers;

namespace Calrito.Sda {
  ///<summary>	SDA error supplies additional code of detailed information about an occured error. 	</summary>
  public class SdaError : IComparable {
    ///<summary>	Name of the reported error in format &amp;lt;name&amp;gt;(&amp;lt;code&amp;gt;::&amp;lt;categorie&amp;gt;). 	</summary>
    public string Message { get; set; } = "";
    ///<summary>	Source of the error, normally the function called that triggers the error. 	</summary>
    public string Source { get; set; } = "";
    ///<summary>	Error code reported by protocol. 	</summary>
    public ErrorCode Code { get; set; }
    ///<summary>	Line that triggered the error. 	</summary>
    public uint Line { get; set; }
    ///<summary>	MVCI detailed information. 	</summary>
    public MvciServerError MVCIServerError { get; set; }
    ///<summary>	NegativeResponse which can result in an error. 	</summary>
    public NegativeResponse NegativeResponse { get; set; }
    ///<summary>	Other vendor-specific additional information. 	</summary>
    public NameValue[] AdditionalInformation { get; set; }

        /// <summary>
        /// Implements the IComparable interface and is used to sort SDA structs
        /// </summary>
        /// <param name="obj">reference to the other SDA struct.</param>
        /// <returns>-1: smaller, 0: equal, 1:greater</returns>
        /// <exception cref="Exception">if 'obj' is no reference to an SDA struct.</exception>
        public virtual int CompareTo(object obj)
        {
            // A null argument always sorts before this error, so 1 is returned without looking at
            // any field.
            if (obj == null)
            {
                return 1;
            }

            // Any other type raises an exception rather than being ordered, so a list that mixes
            // types cannot be sorted with this method.
            if (!(obj is SdaError otherObj))
            {
                throw new Exception("Cannot compare these items!");
            }

            // Fields are compared in a fixed priority: code, message, source, line, MVCI detail,
            // negative response, then additional information. The first field that differs
            // decides, and a result of 0 moves on to the next field.
            int result;
            result = Code.CompareTo(otherObj.Code);
            switch(result)
            {
                case -1: return -1;
                case 1: return 1;
                default:
                    break;
            }
            // String fields use culture-sensitive comparison. Here "a" sorts before "B", although
            // ordinal order would put "B" (66) before "a" (97). Message on this object must not be
            // null or the call throws NullReferenceException; its default is an empty string.
            result = Math.Sign(Message.CompareTo(otherObj.Message));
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
            result = Line.CompareTo(otherObj.Line);
            switch(result)
            {
                case -1: return -1;
                case 1: return 1;
                default:
                    break;
            }
            // A missing MVCI detail sorts before a present one. When both are missing the
            // comparison goes on to the next field.
            if (MVCIServerError == null)
            {
                if(otherObj.MVCIServerError != null)
                    return -1;
            }
            else
            {
                if(otherObj.MVCIServerError == null)
                    return 1;
                result = MVCIServerError.CompareTo(otherObj.MVCIServerError);
                switch(result)
                {
                    case -1: return -1;
                    case 1: return 1;
                    default:
                        break;
                }
            }
            if (NegativeResponse == null)
            {
                if(otherObj.NegativeResponse != null)
                    return -1;
            }
            else
            {
                if(otherObj.NegativeResponse == null)
                    return 1;
                result = NegativeResponse.CompareTo(otherObj.NegativeResponse);
                switch(result)
                {
                    case -1: return -1;
                    case 1: return 1;
                    default:
                        break;
                }
            }
            if (AdditionalInformation == null)
            {
                if(otherObj.AdditionalInformation != null)
                    return -1;
            }
            else
            {
                if(otherObj.AdditionalInformation == null)
                    return 1;
                // A shorter list sorts first whatever it holds, so one entry against two returns
                // -1. Only lists of equal length reach the loop below.
                result = AdditionalInformation.Length.CompareTo(otherObj.AdditionalInformation.Length);
                switch(result)
                {
                    case -1: return -1;
                    case 1: return 1;
                    default:
                        break;
                }
                for (int i = 0; i < AdditionalInformation.Length; i++) 
                {
                    // Entries on this side must not be null, since CompareTo is called on them.
                    // Entries are matched by position.
                    result = AdditionalInformation[i].CompareTo(otherObj.AdditionalInformation[i]);
                    switch(result)
                    {
                        case -1: return -1;
                        case 1: return 1;
                        default:
                            break;
                    }
                };
            }
            // Reached only when every field is equal. Both lists null or both empty count as
            // equal.
            return 0;
        }
  } //class SdaError
} // namespace Calrito.Sda
