using System;

namespace Calrito.Sda {
  ///<summary>
  ///This struct describes the link of a target: the interface module and the link on it.
  ///	</summary>
  public class LinkInfo : IComparable {
    ///<summary>	Name of the interface module the link belongs to. 	</summary>
    public string Module { get; set; } = "";
    ///<summary>	Name of the link on the module. 	</summary>
    public string Link { get; set; } = "";

        /// <summary>
        /// Implements the IComparable interface and is used to sort SDA structs
        /// </summary>
        /// <param name="obj">reference to the other SDA struct.</param>
        /// <returns>-1: smaller, 0: equal, 1:greater</returns>
        /// <exception cref="Exception">if 'obj' is no reference to an SDA struct.</exception>
        public virtual int CompareTo(object obj)
        {
            // A null argument sorts first, so any link info compares greater than null.
            if (obj == null)
            {
                return 1;
            }

            LinkInfo otherObj = obj as LinkInfo;
            if (otherObj == null)
            {
                throw new Exception("Cannot compare these items!");
            }

            int result;
            // Module decides first, so links sort grouped by their module.
            result = Math.Sign(Module.CompareTo(otherObj.Module));
            switch(result)
            {
                case -1: return -1;
                case 1: return 1;
                default:
                    break;
            }
            result = Math.Sign(Link.CompareTo(otherObj.Link));
            switch(result)
            {
                case -1: return -1;
                case 1: return 1;
                default:
                    break;
            }
            return 0;
        }
  } //class LinkInfo
} // namespace Calrito.Sda
