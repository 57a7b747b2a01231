using System;

namespace Calrito.Sda {
  ///<summary>
  ///This struct describes a target to add with SmartApi.AddTarget: its name, the target it is based on and its link.
  ///	</summary>
  public class LinkConfig : IComparable {
    ///<summary>	Name of the new target. 	</summary>
    public string Name { get; set; } = "";
    ///<summary>	Target the new one is based on. 	</summary>
    public string Target { get; set; } = "";
    ///<summary>	Link of the new target. 	</summary>
    public LinkInfo LinkInfo { get; set; }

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

            LinkConfig otherObj = obj as LinkConfig;
            if (otherObj == null)
            {
                throw new Exception("Cannot compare these items!");
            }

            int result;
            // Fields are compared in declaration order: name, target, then link info.
            result = Math.Sign(Name.CompareTo(otherObj.Name));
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
            // A config without link info sorts before one that has it.
            if (LinkInfo == null)
            {
                if(otherObj.LinkInfo != null)
                    return -1;
            }
            else
            {
                if(otherObj.LinkInfo == null)
                    return 1;
                result = LinkInfo.CompareTo(otherObj.LinkInfo);
                switch(result)
                {
                    case -1: return -1;
                    case 1: return 1;
                    default:
                        break;
                }
            }
            return 0;
        }
  } //class LinkConfig
} // namespace Calrito.Sda
