/*
 * Defines a diagnostic trouble code result whose CompareTo gives an ordering over all its fields,
 * so arrays of results can be sorted or checked for equality field by field. Fields are compared
 * in a fixed sequence that differs from their declaration order, and the method stops at the first
 * field that differs. Nested arrays of environment values, snapshot values and special data groups
 * are compared by nullness, then by length, then element by element through each element's own
 * CompareTo.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Net.Http.Headers;

namespace Calrito.Sda {
  ///<summary>
  ///This struct contains the result of a read Current DTC or read DTC service.
  ///@warning		Only for internal use by Calrito
  ///	</summary>
  public class DtcResult : IComparable {
    ///<summary>	DTC number as unique identifier. 	</summary>
    public uint DtcNumber { get; set; }
    ///<summary>	DTC display name. 	</summary>
    public string DisplayName { get; set; } = "";
    ///<summary>	DTC comment. 	</summary>
    public string Text { get; set; } = "";
    ///<summary>	DTC Status. 	</summary>
    public uint Status { get; set; }
    ///<summary>	DTC Status as Text. 	</summary>
    public string StatusText { get; set; } = "";
    ///<summary>	DTC TestCompletedSinceLastClear result. 	</summary>
    public string TestComplete { get; set; } = "";
    ///<summary>	DTC environment values. 	</summary>
    public ParameterResult[] EnvironmentValues { get; set; }
    ///<summary>	DTC snapshot values. 	</summary>
    public ParameterResult[] SnapshotValues { get; set; }
    ///<summary>	DTC special data groups. 	</summary>
    public SpecialDataGroup[] SpecialDataGroups { get; set; }
    ///<summary>	DTC Severity Level. 	</summary>
    public uint Level { get; set; }

        /// <summary>
        /// Implements the IComparable interface and is used to sort SDA structs
        /// </summary>
        /// <param name="obj">reference to the other SDA struct.</param>
        /// <returns>-1: smaller, 0: equal, 1:greater</returns>
        /// <exception cref="Exception">if 'obj' is no reference to an SDA struct.</exception>
        public virtual int CompareTo(object obj)
        {
            // A null argument ranks below any instance, so sorting places nulls first.
            if (obj == null)
            {
                return 1;
            }

            // Any non-null object that is not a DtcResult raises a plain Exception, so collections
            // passed to a sort must hold only DtcResult instances or nulls.
            if (!(obj is DtcResult otherObj))
            {
                throw new Exception("Cannot compare these items!");
            }

            int result;
            // DtcNumber is the primary key: numbers 5 and 7 return -1 here without any other field
            // being examined. Each following switch returns only on -1 or 1 and falls through on 0
            // to the next key.
            result = DtcNumber.CompareTo(otherObj.DtcNumber);
            switch(result)
            {
                case -1: return -1;
                case 1: return 1;
                default:
                    break;
            }
            // String.CompareTo uses the current culture and may return any negative or positive
            // magnitude, and Math.Sign folds that to -1, 0 or 1 so the switch can match it.
            // DisplayName and the other string properties must be non-null, since CompareTo is
            // called on them.
            result = Math.Sign(DisplayName.CompareTo(otherObj.DisplayName));
            switch(result)
            {
                case -1: return -1;
                case 1: return 1;
                default:
                    break;
            }
            result = Math.Sign(Text.CompareTo(otherObj.Text));
            switch(result)
            {
                case -1: return -1;
                case 1: return 1;
                default:
                    break;
            }
            // Status is compared numerically before the arrays, while StatusText is only compared
            // after them.
            result = Status.CompareTo(otherObj.Status);
            switch(result)
            {
                case -1: return -1;
                case 1: return 1;
                default:
                    break;
            }
            // A null array ranks before a non-null one. When both are null the field counts as
            // equal and comparison moves on.
            if (EnvironmentValues == null)
            {
                if(otherObj.EnvironmentValues != null)
                    return -1;
            }
            else
            {
                if(otherObj.EnvironmentValues == null)
                    return 1;
                // Length decides before content: an array of 2 values ranks below one of 3 even if
                // its first element is greater.
                result = EnvironmentValues.Length.CompareTo(otherObj.EnvironmentValues.Length);
                switch(result)
                {
                    case -1: return -1;
                    case 1: return 1;
                    default:
                        break;
                }
                // Lengths are equal here, so indexing the other array by i stays in bounds. Each
                // element must be non-null because its own CompareTo is called, and only results
                // of exactly -1 or 1 end the loop.
                for (int i = 0; i < EnvironmentValues.Length; i++) 
                {
                    result = EnvironmentValues[i].CompareTo(otherObj.EnvironmentValues[i]);
                    switch(result)
                    {
                        case -1: return -1;
                        case 1: return 1;
                        default:
                            break;
                    }
                };
            }
            // Snapshot values follow the same order of null check, then length, then elements as
            // the environment values.
            if (SnapshotValues == null)
            {
                if(otherObj.SnapshotValues != null)
                    return -1;
            }
            else
            {
                if(otherObj.SnapshotValues == null)
                    return 1;
                result = SnapshotValues.Length.CompareTo(otherObj.SnapshotValues.Length);
                switch(result)
                {
                    case -1: return -1;
                    case 1: return 1;
                    default:
                        break;
                }
                for (int i = 0; i < SnapshotValues.Length; i++) 
                {
                    result = SnapshotValues[i].CompareTo(otherObj.SnapshotValues[i]);
                    switch(result)
                    {
                        case -1: return -1;
                        case 1: return 1;
                        default:
                            break;
                    }
                };
            }
            // The remaining text fields are compared here, after both value arrays.
            result = Math.Sign(StatusText.CompareTo(otherObj.StatusText));
            switch(result)
            {
                case -1: return -1;
                case 1: return 1;
                default:
                    break;
            }
            result = Math.Sign(TestComplete.CompareTo(otherObj.TestComplete));
            switch(result)
            {
                case -1: return -1;
                case 1: return 1;
                default:
                    break;
            }
            // Special data groups use the same null, length and element rules.
            if (SpecialDataGroups == null)
            {
                if(otherObj.SpecialDataGroups != null)
                    return -1;
            }
            else
            {
                if(otherObj.SpecialDataGroups == null)
                    return 1;
                result = SpecialDataGroups.Length.CompareTo(otherObj.SpecialDataGroups.Length);
                switch(result)
                {
                    case -1: return -1;
                    case 1: return 1;
                    default:
                        break;
                }
                for (int i = 0; i < SpecialDataGroups.Length; i++) 
                {
                    result = SpecialDataGroups[i].CompareTo(otherObj.SpecialDataGroups[i]);
                    switch(result)
                    {
                        case -1: return -1;
                        case 1: return 1;
                        default:
                            break;
                    }
                };
            }
            // Level is the last key, so results that differ only in severity level are ordered by
            // it.
            result = Level.CompareTo(otherObj.Level);
            switch(result)
            {
                case -1: return -1;
                case 1: return 1;
                default:
                    break;
            }
            // Every key matched, so the two results are treated as equal.
            return 0;
        }
  } //class DtcResult
} // namespace Calrito.Sda
