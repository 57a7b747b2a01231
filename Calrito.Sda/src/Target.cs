using System;
using System.Xml.Serialization;
using System.Net.Http.Headers;

namespace Calrito.Sda {
  ///<summary>
  ///This struct describes a target as specified in database.
  ///@warning		Only for internal use by Calrito
  ///	</summary>
  public class Target : NamedItem {
    ///<summary>	Type of the target. 	</summary>
    public TargetType Type { get; set; }
    ///<summary>	Variants contained in database. 	</summary>
    public VariantInfo[] Variants { get; set; }
    ///<summary>	Targets contained in database which can be connected with variant. 	</summary>
    public string[] Targets { get; set; }
    ///<summary>	Short name of target (used as key). 	</summary>
    public string AccessKey { get; set; } = "";
    ///<summary>	Display name of target. 	</summary>
    public string LongName { get; set; } = "";
    ///<summary>	Target specific role in system. 	</summary>
    public string Role { get; set; } = "";
    ///<summary>	Current variant if already connected. 	</summary>
    public string CurrentVariant { get; set; } = "";
    ///<summary>	Logical address, needed for identification (e.g. for J1939). 	</summary>
    public uint LogicalAddress { get; set; } = 4294967295;
    ///<summary>	Last seen variant. 	</summary>
    public string LastSeenVariant { get; set; } = "";
    ///<summary>	This flag indicates that the target is temporary. 	</summary>
    public bool Temporary { get; set; }
    ///<summary>	Contains additional link information of the target. 	</summary>
    public LinkInfo LinkInfo { get; set; }

        /// <summary>
        /// Implements the IComparable interface and is used to sort SDA structs
        /// </summary>
        /// <param name="obj">reference to the other SDA struct.</param>
        /// <returns>-1: smaller, 0: equal, 1:greater</returns>
        /// <exception cref="Exception">if 'obj' is no reference to an SDA struct.</exception>
        public override int CompareTo(object obj)
        {
            if (obj == null)
            {
                return 1;
            }
            // Base fields decide first. The type check below runs after this call, so a plain
            // NamedItem or a ProjectConfig whose base fields differ is ordered by them without an
            // exception. The exception is thrown only when all four base fields match.
            int result = base.CompareTo(obj);
            switch(result)
            {
                case -1: return -1;
                case 1: return 1;
                default:
                    break;
            }

            Target otherObj = obj as Target;
            if (otherObj == null)
            {
                throw new Exception("Cannot compare these items!");
            }

            // After the base fields, priority is type, access key, long name, variants,
            // connectable targets, role, current variant, logical address, last seen variant, the
            // temporary flag, then link info.
            result = Type.CompareTo(otherObj.Type);
            switch(result)
            {
                case -1: return -1;
                case 1: return 1;
                default:
                    break;
            }
            result = Math.Sign(AccessKey.CompareTo(otherObj.AccessKey));
            switch(result)
            {
                case -1: return -1;
                case 1: return 1;
                default:
                    break;
            }
            result = Math.Sign(LongName.CompareTo(otherObj.LongName));
            switch(result)
            {
                case -1: return -1;
                case 1: return 1;
                default:
                    break;
            }
            // A null array sorts before a non-null one. Otherwise the shorter array sorts first,
            // so two variants against three returns -1 before any variant is looked at.
            if (Variants == null)
            {
                if(otherObj.Variants != null)
                    return -1;
            }
            else
            {
                if(otherObj.Variants == null)
                    return 1;
                result = Variants.Length.CompareTo(otherObj.Variants.Length);
                switch(result)
                {
                    case -1: return -1;
                    case 1: return 1;
                    default:
                        break;
                }
                for (int i = 0; i < Variants.Length; i++) 
                {
                    result = Variants[i].CompareTo(otherObj.Variants[i]);
                    switch(result)
                    {
                        case -1: return -1;
                        case 1: return 1;
                        default:
                            break;
                    }
                };
            }
            if (Targets == null)
            {
                if(otherObj.Targets != null)
                    return -1;
            }
            else
            {
                if(otherObj.Targets == null)
                    return 1;
                result = Targets.Length.CompareTo(otherObj.Targets.Length);
                switch(result)
                {
                    case -1: return -1;
                    case 1: return 1;
                    default:
                        break;
                }
                for (int i = 0; i < Targets.Length; i++) 
                {
                    // String entries on this side must not be null. A null entry on the other side
                    // makes this one compare greater.
                    result = Math.Sign(Targets[i].CompareTo(otherObj.Targets[i]));
                    switch(result)
                    {
                        case -1: return -1;
                        case 1: return 1;
                        default:
                            break;
                    }
                };
            }
            result = Math.Sign(Role.CompareTo(otherObj.Role));
            switch(result)
            {
                case -1: return -1;
                case 1: return 1;
                default:
                    break;
            }
            result = Math.Sign(CurrentVariant.CompareTo(otherObj.CurrentVariant));
            switch(result)
            {
                case -1: return -1;
                case 1: return 1;
                default:
                    break;
            }
            // The default address 4294967295 equals uint.MaxValue, so a target left at the default
            // sorts after any target with a smaller address.
            result = LogicalAddress.CompareTo(otherObj.LogicalAddress);
            switch(result)
            {
                case -1: return -1;
                case 1: return 1;
                default:
                    break;
            }
            result = Math.Sign(LastSeenVariant.CompareTo(otherObj.LastSeenVariant));
            switch(result)
            {
                case -1: return -1;
                case 1: return 1;
                default:
                    break;
            }
            // Non-temporary targets (false) sort before temporary ones.
            result = Temporary.CompareTo(otherObj.Temporary);
            switch(result)
            {
                case -1: return -1;
                case 1: return 1;
                default:
                    break;
            }
            // A target without link info sorts before one that has it.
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
  } //class Target
} // namespace Calrito.Sda
