using System;
using System.Xml.Serialization;
using System.Net.Http.Headers;

namespace Calrito.Sda {
  ///<summary>
  ///This struct describes the parameters applied to ECU initialization.
  ///@warning		Only for internal use by Calrito
  ///	</summary>
  public class TargetConfig : IComparable {
    ///<summary>	Preselected variant. 	</summary>
    public string PreselectedVariant { get; set; } = "";
    ///<summary>	Name of ECU. 	</summary>
    public string Name { get; set; } = "";
    ///<summary>	Preselection of the target specific initialisation mode. </summary>
    public InitMode SessionInitMode { get; set; }

        /// <summary>
        /// Implements the IComparable interface and is used to sort SDA structs
        /// </summary>
        /// <param name="obj">reference to the other SDA struct.</param>
        /// <returns>-1: smaller, 0: equal, 1:greater</returns>
        /// <exception cref="Exception">if 'obj' is no reference to an SDA struct.</exception>
        public virtual int CompareTo(object obj)
        {
            // A null argument sorts first, so any config compares greater than null.
            if (obj == null)
            {
                return 1;
            }

            if (!(obj is TargetConfig otherObj))
            {
                throw new Exception("Cannot compare these items!");
            }

            int result;
            // Init mode is compared first, then the preselected variant, and the ECU name last. A
            // sorted list therefore groups by mode rather than by name.
            result = SessionInitMode.CompareTo(otherObj.SessionInitMode);
            switch(result)
            {
                case -1: return -1;
                case 1: return 1;
                default:
                    break;
            }
            result = Math.Sign(PreselectedVariant.CompareTo(otherObj.PreselectedVariant));
            switch(result)
            {
                case -1: return -1;
                case 1: return 1;
                default:
                    break;
            }
            // Name must not be null on this object; its default is an empty string.
            result = Math.Sign(Name.CompareTo(otherObj.Name));
            switch(result)
            {
                case -1: return -1;
                case 1: return 1;
                default:
                    break;
            }
            return 0;
        }
  } //class TargetConfig
} // namespace Calrito.Sda
