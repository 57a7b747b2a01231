/*
 * Adds no fields to NamedItem; CompareTo returns the base ordering and, when that reports
 * equality, only adds the check that obj is a VariantInfo.
 */
using System;

namespace Calrito.Sda 
{
  public class VariantInfo : NamedItem, System.IComparable
  {
    public override int CompareTo(object obj)
    {
      if (obj == null) return 1;

      VariantInfo otherObj;
      int valueCompare = base.CompareTo(obj);
      if (valueCompare > 0)
        return 1;
      if (valueCompare < 0)
        return -1;
      otherObj = obj as VariantInfo;
      if (otherObj == null)
        throw new Exception("Cannot compare these items!");
  
      return 0;
    }
  }
}
