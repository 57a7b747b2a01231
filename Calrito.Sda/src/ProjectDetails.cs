/*
 * Describes a project with its local and global database file lists and orders such descriptions
 * for sorting and equality checks. CompareTo checks the two DbFileInfo arrays first, then
 * ProjectName, DbType, ModelRange and Characteristic, and ExtraInfos last, returning -1 or 1 at
 * the first difference. Database entries are ordered by DbFileInfo.CompareTo, which looks at
 * FilePath, FileVersion, ShortName and RelatedTargets.
 */
using System;
using System.Collections.Generic;

namespace Calrito.Sda 
{
  public class ProjectDetails : System.IComparable
  {
    /// <summary>
    /// Ccp project name on the PC side.
    /// </summary>
    public string ProjectName { get; set; } = "";

    /// <summary>
    /// List of all appropriate <see cref="DbFileInfo"/> containing detailed information about 
    /// the data base (e.g. its version, shortname, etc.).
    /// </summary>
    public Calrito.Sda.DbFileInfo[] LocalDbFiles { get; set; }

    /// <summary>
    /// List of all appropriate <see cref="DbFileInfo"/> containing detailed information about 
    /// the global data base.
    /// </summary>
    public Calrito.Sda.DbFileInfo[] GlobalDbFiles { get; set; }

    /// <summary>
    /// Type of the data base.
    /// </summary>
    public Calrito.Sda.DatabaseType DbType { get; set; }

    /// <summary>
    /// Supported model range
    /// </summary>
    public string ModelRange { get; set; } = "";

    /// <summary>
    /// Supported functional new style capabilities (bit mask)
    /// </summary>
    public System.UInt32 Characteristic { get; set; }

    /// <summary>
    /// Compared element by element through NameValue.CompareTo as the final tie-breaker.
    /// </summary>
    public Calrito.Sda.NameValue[] ExtraInfos { get; set; }

    public virtual int CompareTo(object obj)
    {
      // Any project sorts after null, following the IComparable convention.
      if (obj == null) return 1;

      ProjectDetails otherObj = obj as ProjectDetails;
      // An object of another type throws instead of returning an order, so sorting a collection
      // that mixes types fails with this exception.
      if (otherObj == null)
        throw new Exception("Cannot compare these items!");

      // Null LocalDbFiles sorts before any array; for two arrays the length decides first, so one
      // local database sorts before two regardless of ProjectName.
      if (this.LocalDbFiles == null)
      {
        if (otherObj.LocalDbFiles != null)
          return -1;
      }
      else
      {
        if (otherObj.LocalDbFiles == null)
          return 1;
        int valueCompare = this.LocalDbFiles.Length.CompareTo(otherObj.LocalDbFiles.Length);
        if (valueCompare > 0)
          return 1;
        if (valueCompare < 0)
          return -1;
        for (int count = 0; count < this.LocalDbFiles.Length; count++)
        {
          valueCompare = this.LocalDbFiles[count].CompareTo(otherObj.LocalDbFiles[count]);
          if (valueCompare > 0)
            return 1;
          if (valueCompare < 0)
            return -1;
        }
      }
 
      // GlobalDbFiles are reached only when the local lists are equal in length and content, and
      // they follow the same null, length, element order.
      if (this.GlobalDbFiles == null)
      {
        if (otherObj.GlobalDbFiles != null)
          return -1;
      }
      else
      {
        if (otherObj.GlobalDbFiles == null)
          return 1;
        int valueCompare = this.GlobalDbFiles.Length.CompareTo(otherObj.GlobalDbFiles.Length);
        if (valueCompare > 0)
          return 1;
        if (valueCompare < 0)
          return -1;
        for (int count = 0; count < this.GlobalDbFiles.Length; count++)
        {
          valueCompare = this.GlobalDbFiles[count].CompareTo(otherObj.GlobalDbFiles[count]);
          if (valueCompare > 0)
            return 1;
          if (valueCompare < 0)
            return -1;
        }
      }
      int valueCompare2;
      valueCompare2 = this.ProjectName.CompareTo(otherObj.ProjectName);
      if (valueCompare2 > 0)
        return 1;
      if (valueCompare2 < 0)
        return -1;
      // DbType is an enum, so it is compared by its underlying numeric value.
      valueCompare2 = this.DbType.CompareTo(otherObj.DbType);
      if (valueCompare2 > 0)
        return 1;
      if (valueCompare2 < 0)
        return -1;
      // ModelRange is compared with string.CompareTo, which is culture-sensitive.
      valueCompare2 = this.ModelRange.CompareTo(otherObj.ModelRange);
      if (valueCompare2 > 0)
        return 1;
      if (valueCompare2 < 0)
        return -1;
      // Characteristic is compared as a whole number, not bit by bit: masks 0x4 and 0x3 order as 4
      // after 3.
      valueCompare2 = this.Characteristic.CompareTo(otherObj.Characteristic);
      if (valueCompare2 > 0)
        return 1;
      if (valueCompare2 < 0)
        return -1;
 
      if (this.ExtraInfos == null)
      {
        if (otherObj.ExtraInfos != null)
          return -1;
      }
      else
      {
        if (otherObj.ExtraInfos == null)
          return 1;
        int valueCompare3 = this.ExtraInfos.Length.CompareTo(otherObj.ExtraInfos.Length);
        if (valueCompare3 > 0)
          return 1;
        if (valueCompare3 < 0)
          return -1;
        for (int count = 0; count < this.ExtraInfos.Length; count++)
        {
          valueCompare3 = this.ExtraInfos[count].CompareTo(otherObj.ExtraInfos[count]);
          if (valueCompare3 > 0)
            return 1;
          if (valueCompare3 < 0)
            return -1;
        }
      }
  
      // Reaching here means every compared field matched; no property outside these seven enters
      // the ordering.
      return 0;
    }
  }
}
