using System;

namespace Calrito.Sda 
{
  /// <summary>
  /// General Information about a resource (e.g. hardware device)
  /// 
  /// <para>see <see cref="DiagConnection.Connect"/></para>
  /// </summary>
  public class ResourceInformation : System.IComparable

  {
    /// <summary>
    /// Type of the <see cref="ResourceInformation">Link</see>, see <see cref="Sda.LinkType"/> for details.
    /// </summary>
    public Calrito.Sda.LinkType LinkType { get; set; }

    /// <summary>
    /// Test-string of the <see cref="ResourceInformation">Target</see>
    /// </summary>
    public string DisplayName { get; set; } = "";

    /// <summary>
    /// Orders by the underlying value of LinkType, then by DisplayName. DisplayName must not be
    /// null on this instance, and it starts as an empty string.
    /// </summary>
    public virtual int CompareTo(object obj)
    {
      if (obj == null) return 1;

      ResourceInformation otherObj = obj as ResourceInformation;
      if (otherObj == null)
        throw new Exception("Cannot compare these items!");

      int valueCompare;
      valueCompare = this.LinkType.CompareTo(otherObj.LinkType);
      if (valueCompare > 0)
        return 1;
      if (valueCompare < 0)
        return -1;
      valueCompare = this.DisplayName.CompareTo(otherObj.DisplayName);
      if (valueCompare > 0)
        return 1;
      if (valueCompare < 0)
        return -1;
  
      return 0;
    }
  }
}
