/*
 * Gives cyclic service results a total order for sorting and equality checks: Results decide first
 * and Error only breaks ties, while Handle plays no part, so two results with different handles
 * can compare as 0.
 */
using System;

namespace Calrito.Sda 
{
  public class CyclicServiceResult : System.IComparable
  {
    public ServiceResult[] Results { get; set; }

    public Calrito.Sda.SdaError Error { get; set; }

    public System.UInt64 Handle { get; set; }

    public virtual int CompareTo(object obj)
    {
      if (obj == null) return 1;

      CyclicServiceResult otherObj = obj as CyclicServiceResult;
      if (otherObj == null)
        throw new Exception("Cannot compare these items!");

      // A null Results array sorts before any non-null one; two non-null arrays are ordered by
      // length before their elements, so 2 entries sort before 3 whatever they hold.
      if (this.Results == null)
      {
        if (otherObj.Results != null)
          return -1;
      }
      else
      {
        if (otherObj.Results == null)
          return 1;
        int valueCompare = this.Results.Length.CompareTo(otherObj.Results.Length);
        if (valueCompare > 0)
          return 1;
        if (valueCompare < 0)
          return -1;
        for (int count = 0; count < this.Results.Length; count++)
        {
          valueCompare = this.Results[count].CompareTo(otherObj.Results[count]);
          if (valueCompare > 0)
            return 1;
          if (valueCompare < 0)
            return -1;
        }
      }

      if (this.Error == null)
      {
        if (otherObj.Error != null)
          return -1;
      }
      else
      {
        if (otherObj.Error == null)
          return 1;
        int valueCompare = this.Error.CompareTo(otherObj.Error);
        if (valueCompare > 0)
          return 1;
        if (valueCompare < 0)
          return -1;
      }
  
      return 0;
    }
  }
}
