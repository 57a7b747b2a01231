/*
 * Orders flash data block descriptions field by field after the NamedItem ordering, so blocks can
 * be sorted and checked for equal content. The first field that differs decides, and its result is
 * narrowed to -1 or 1. Segments are compared through FlashSegmentInfo.CompareTo, then the scalar
 * fields, MatchingFiles and ActiveFileName, with Error last.
 */
using System;

namespace Calrito.Sda 
{
  public class FlashDataBlockInfo : NamedItem, System.IComparable
  {
    public string Type { get; set; } = "";

    public string NamePattern { get; set; } = "";

    public string DataFormat { get; set; } = "";

    public Calrito.Sda.FlashSegmentInfo[] Segments { get; set; }

    public bool LateBound { get; set; }

    public string[] MatchingFiles { get; set; }

    public string ActiveFileName { get; set; } = "";

    public Calrito.Sda.SdaError Error { get; set; }

    public override int CompareTo(object obj)
    {
      if (obj == null) return 1;

      FlashDataBlockInfo otherObj;
      // A nonzero result from base.CompareTo is returned before obj is checked to be a
      // FlashDataBlockInfo; the exception below is reached only once the base reports equality.
      int valueCompare = base.CompareTo(obj);
      if (valueCompare > 0)
        return 1;
      if (valueCompare < 0)
        return -1;
      otherObj = obj as FlashDataBlockInfo;
      if (otherObj == null)
        throw new Exception("Cannot compare these items!");

      // Null Segments sort first; otherwise the shorter array sorts first, and equal lengths are
      // walked pairwise, stopping at the first segment pair that differs.
      if (this.Segments == null)
      {
        if (otherObj.Segments != null)
          return -1;
      }
      else
      {
        if (otherObj.Segments == null)
          return 1;
        int valueCompare2 = this.Segments.Length.CompareTo(otherObj.Segments.Length);
        if (valueCompare2 > 0)
          return 1;
        if (valueCompare2 < 0)
          return -1;
        for (int count = 0; count < this.Segments.Length; count++)
        {
          valueCompare2 = this.Segments[count].CompareTo(otherObj.Segments[count]);
          if (valueCompare2 > 0)
            return 1;
          if (valueCompare2 < 0)
            return -1;
        }
      }
      int valueCompare3;
      valueCompare3 = this.Type.CompareTo(otherObj.Type);
      if (valueCompare3 > 0)
        return 1;
      if (valueCompare3 < 0)
        return -1;
      // bool.CompareTo places false before true, so a block that is not late bound sorts ahead of
      // one that is.
      valueCompare3 = this.LateBound.CompareTo(otherObj.LateBound);
      if (valueCompare3 > 0)
        return 1;
      if (valueCompare3 < 0)
        return -1;
      valueCompare3 = this.NamePattern.CompareTo(otherObj.NamePattern);
      if (valueCompare3 > 0)
        return 1;
      if (valueCompare3 < 0)
        return -1;
      valueCompare3 = this.DataFormat.CompareTo(otherObj.DataFormat);
      if (valueCompare3 > 0)
        return 1;
      if (valueCompare3 < 0)
        return -1;
 
      // MatchingFiles follow the same rule as Segments, with each file name compared by
      // string.CompareTo, which uses the current culture.
      if (this.MatchingFiles == null)
      {
        if (otherObj.MatchingFiles != null)
          return -1;
      }
      else
      {
        if (otherObj.MatchingFiles == null)
          return 1;
        int valueCompare4 = this.MatchingFiles.Length.CompareTo(otherObj.MatchingFiles.Length);
        if (valueCompare4 > 0)
          return 1;
        if (valueCompare4 < 0)
          return -1;
        for (int count = 0; count < this.MatchingFiles.Length; count++)
        {
          valueCompare4 = this.MatchingFiles[count].CompareTo(otherObj.MatchingFiles[count]);
          if (valueCompare4 > 0)
            return 1;
          if (valueCompare4 < 0)
            return -1;
        }
      }
      valueCompare3 = this.ActiveFileName.CompareTo(otherObj.ActiveFileName);
      if (valueCompare3 > 0)
        return 1;
      if (valueCompare3 < 0)
        return -1;
 
      // Error comes last, so two blocks differing only in their error still compare unequal, with
      // a null Error sorting first.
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
