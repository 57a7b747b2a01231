/*
 * Orders flash segments by the NamedItem ordering and then by Error, with a null Error sorting
 * first. Size and StartAddress are not compared, so segments with equal base data and errors
 * compare as 0 even at different addresses.
 */
using System;

namespace Calrito.Sda 
{
  public class FlashSegmentInfo : NamedItem, System.IComparable
  {
    public System.UInt64 Size { get; set; }

    // Data size in bytes

    public System.UInt64 StartAddress { get; set; }

    // Start Address in bytes, zero based

    public Calrito.Sda.SdaError Error { get; set; }

    public override int CompareTo(object obj)
    {
      if (obj == null) return 1;

      FlashSegmentInfo otherObj;
      // A nonzero base result is returned before obj is checked to be a FlashSegmentInfo.
      int valueCompare = base.CompareTo(obj);
      if (valueCompare > 0)
        return 1;
      if (valueCompare < 0)
        return -1;
      otherObj = obj as FlashSegmentInfo;
      if (otherObj == null)
        throw new Exception("Cannot compare these items!");

      if (this.Error == null)
      {
        if (otherObj.Error != null)
          return -1;
      }
      else
      {
        if (otherObj.Error == null)
          return 1;
        valueCompare = this.Error.CompareTo(otherObj.Error);
        if (valueCompare > 0)
          return 1;
        if (valueCompare < 0)
          return -1;
      }
  
      return 0;
    }
  }
}
