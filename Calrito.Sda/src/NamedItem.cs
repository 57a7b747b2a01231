using System;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Net.Http.Headers;

namespace Calrito.Sda {
  ///<summary>
  ///This struct is the base struct for Target struct.
  ///@warning		Only for internal use by Calrito
  ///	</summary>
  public class NamedItem : IComparable {
    ///<summary>	Name of object. 	</summary>
    public string Name { get; set; } = "";
    ///<summary>	Internationalized display name of object or a key for an entry in a localization file. 	</summary>
    public string DisplayName { get; set; } = "";
    ///<summary>	Internationalized description of object or a key for an entry in a localization file. 	</summary>
    public string Description { get; set; } = "";
    ///<summary>	Displayname id of object. 	</summary>
    public string DisplayNameId { get; set; } = "";

        /// <summary>
        /// Implements the IComparable interface and is used to sort SDA structs
        /// </summary>
        /// <param name="obj">reference to the other SDA struct.</param>
        /// <returns>-1: smaller, 0: equal, 1:greater</returns>
        /// <exception cref="Exception">if 'obj' is no reference to an SDA struct.</exception>
        public virtual int CompareTo(object obj)
        {
            // A null argument sorts first, so every item compares greater than null.
            if (obj == null)
            {
                return 1;
            }

            // Target and ProjectConfig call this first and rely on this check to reject objects
            // that are not a NamedItem.
            if (!(obj is NamedItem otherObj))
            {
                throw new Exception("Cannot compare these items!");
            }

            int result;
            // Name, DisplayName, Description and DisplayNameId are compared in that order using
            // the current culture. None of them may be null on this object or the call throws.
            result = Math.Sign(Name.CompareTo(otherObj.Name));
            switch(result)
            {
                case -1: return -1;
                case 1: return 1;
                default:
                    break;
            }
            result = Math.Sign(DisplayName.CompareTo(otherObj.DisplayName));
            switch(result)
            {
                case -1: return -1;
                case 1: return 1;
                default:
                    break;
            }
            result = Math.Sign(Description.CompareTo(otherObj.Description));
            switch(result)
            {
                case -1: return -1;
                case 1: return 1;
                default:
                    break;
            }
            result = Math.Sign(DisplayNameId.CompareTo(otherObj.DisplayNameId));
            switch(result)
            {
                case -1: return -1;
                case 1: return 1;
                default:
                    break;
            }
            return 0;
        }
  } //class NamedItem
} // namespace Calrito.Sda
