/*
 * Orders flash session descriptions, first by the NamedItem ordering and then by a fixed sequence
 * of fields, returning -1 or 1 at the first one that differs. Nested blocks are compared through
 * FlashDataBlockInfo.CompareTo, which in turn walks their segments, so one call can descend
 * through three levels of arrays. Size is not part of the ordering.
 */
using System;

namespace Calrito.Sda 
{
  public class FlashSessionInfo : NamedItem, System.IComparable
  {
    public string Key { get; set; } = "";

    public string JobName { get; set; } = "";

    public string DatabaseFileName { get; set; } = "";

    public string Target { get; set; } = "";

    public Calrito.Sda.FlashDataBlockInfo[] DataBlocks { get; set; }

    public System.UInt32 Priority { get; set; }

    public System.UInt64 Size { get; set; }

    public Calrito.Sda.SdaError Error { get; set; }

    public Calrito.Sda.FlashSessionsClassInfo[] Classes { get; set; }

    public bool Temporary { get; set; }

    public override int CompareTo(object obj)
    {
      if (obj == null) return 1;

      FlashSessionInfo otherObj;
      // As in the other NamedItem types, a nonzero base result is returned before obj is checked
      // to be a FlashSessionInfo.
      int valueCompare = base.CompareTo(obj);
      if (valueCompare > 0)
        return 1;
      if (valueCompare < 0)
        return -1;
      otherObj = obj as FlashSessionInfo;
      if (otherObj == null)
        throw new Exception("Cannot compare these items!");

      // DataBlocks decide before Priority or Key: a session with one block sorts before a session
      // with two, even if its Priority is higher.
      if (this.DataBlocks == null)
      {
        if (otherObj.DataBlocks != null)
          return -1;
      }
      else
      {
        if (otherObj.DataBlocks == null)
          return 1;
        int valueCompare2 = this.DataBlocks.Length.CompareTo(otherObj.DataBlocks.Length);
        if (valueCompare2 > 0)
          return 1;
        if (valueCompare2 < 0)
          return -1;
        for (int count = 0; count < this.DataBlocks.Length; count++)
        {
          valueCompare2 = this.DataBlocks[count].CompareTo(otherObj.DataBlocks[count]);
          if (valueCompare2 > 0)
            return 1;
          if (valueCompare2 < 0)
            return -1;
        }
      }
      int valueCompare3;
      // Priority is compared numerically, so 3 sorts before 10.
      valueCompare3 = this.Priority.CompareTo(otherObj.Priority);
      if (valueCompare3 > 0)
        return 1;
      if (valueCompare3 < 0)
        return -1;
 
      // A null Error sorts before a non-null one, and Error is checked before Key and JobName.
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
      // Key and JobName are compared with string.CompareTo, a culture-sensitive comparison.
      valueCompare = this.Key.CompareTo(otherObj.Key);
      if (valueCompare > 0)
        return 1;
      if (valueCompare < 0)
        return -1;
      valueCompare = this.JobName.CompareTo(otherObj.JobName);
      if (valueCompare > 0)
        return 1;
      if (valueCompare < 0)
        return -1;

      // Classes follow the array rule used for DataBlocks: null first, then length, then element
      // by element.
      if (this.Classes == null)
      {
        if (otherObj.Classes != null)
          return -1;
      }
      else
      {
        if (otherObj.Classes == null)
          return 1;
        int valueCompare4 = this.Classes.Length.CompareTo(otherObj.Classes.Length);
        if (valueCompare4 > 0)
          return 1;
        if (valueCompare4 < 0)
          return -1;
        for (int count = 0; count < this.Classes.Length; count++)
        {
          valueCompare4 = this.Classes[count].CompareTo(otherObj.Classes[count]);
          if (valueCompare4 > 0)
            return 1;
          if (valueCompare4 < 0)
            return -1;
        }
      }
      // Temporary uses bool ordering, false before true, and only then are DatabaseFileName and
      // Target compared as strings.
      valueCompare3 = this.Temporary.CompareTo(otherObj.Temporary);
      if (valueCompare3 > 0)
        return 1;
      if (valueCompare3 < 0)
        return -1;
      valueCompare3 = this.DatabaseFileName.CompareTo(otherObj.DatabaseFileName);
      if (valueCompare3 > 0)
        return 1;
      if (valueCompare3 < 0)
        return -1;
      valueCompare3 = this.Target.CompareTo(otherObj.Target);
      if (valueCompare3 > 0)
        return 1;
      if (valueCompare3 < 0)
        return -1;
  
      return 0;
    }
  }
}
