using System;

namespace Calrito.Sda 
{
  /// <summary>
  /// Describes one database file and the targets it relates to.
  /// </summary>
  public class DbFileInfo : System.IComparable
  {
    /// <summary>
    /// Path to the database file on the PC side
    /// </summary>
    public string FilePath { get; set; } = "";

    /// <summary>
    /// Related target.
    /// 
    /// <remarks>
    /// This is a cross-reference to the <see cref="ResourceInformation.DisplayName"> ResourceInformation.DisplayName </see>, defined in the <see cref="ConnectResult.Information"/> of the <see cref="DiagConnection.Connect"/> method.
    /// </remarks>
    /// </summary>
    public string[] RelatedTargets { get; set; }

    /// <summary>
    /// Version string of the database. This string is an arbitrary user-defined string.
    /// </summary>
    public string FileVersion { get; set; } = "";

    /// <summary>
    /// Shortname of the database.
    /// </summary>
    public string ShortName { get; set; } = "";

    /// <summary>
    /// Orders by FilePath, FileVersion, ShortName, then RelatedTargets. FileVersion is compared as
    /// text, so "10" sorts before "9". The three strings must not be null on this instance.
    /// </summary>
    public virtual int CompareTo(object obj)
    {
      if (obj == null) return 1;

      DbFileInfo otherObj = obj as DbFileInfo;
      if (otherObj == null)
        throw new Exception("Cannot compare these items!");

      int valueCompare;
      valueCompare = this.FilePath.CompareTo(otherObj.FilePath);
      if (valueCompare > 0)
        return 1;
      if (valueCompare < 0)
        return -1;
      valueCompare = this.FileVersion.CompareTo(otherObj.FileVersion);
      if (valueCompare > 0)
        return 1;
      if (valueCompare < 0)
        return -1;
      valueCompare = this.ShortName.CompareTo(otherObj.ShortName);
      if (valueCompare > 0)
        return 1;
      if (valueCompare < 0)
        return -1;
 
      if (this.RelatedTargets == null)
      {
        if (otherObj.RelatedTargets != null)
          return -1;
      }
      else
      {
        if (otherObj.RelatedTargets == null)
          return 1;
        // A list with fewer targets sorts first. Lists of equal length compare name by name in
        // array order, so the same targets listed in a different order compare unequal. Entries
        // must be non-null.
        int valueCompare2 = this.RelatedTargets.Length.CompareTo(otherObj.RelatedTargets.Length);
        if (valueCompare2 > 0)
          return 1;
        if (valueCompare2 < 0)
          return -1;
        for (int count = 0; count < this.RelatedTargets.Length; count++)
        {
          valueCompare2 = this.RelatedTargets[count].CompareTo(otherObj.RelatedTargets[count]);
          if (valueCompare2 > 0)
            return 1;
          if (valueCompare2 < 0)
            return -1;
        }
      }
  
      return 0;
    }
  }
}
