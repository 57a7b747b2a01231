/*
 * Orders interface provider entries by the NamedItem ordering, then Version, Type and LoadEnabled,
 * returning -1 or 1 at the first difference.
 */
using System;

namespace Calrito.Sda
{
  public class InterfaceProviderDyn : NamedItem, System.IComparable
  {
    /// <summary>
    /// Version of the identified handler.
    /// </summary>
    public string Version { get; set; } = "";

    public Calrito.Sda.InterfaceProviderType Type { get; set; }

    /// <summary>
    /// Load of the bus system interface is enabled.
    /// </summary>
    public bool LoadEnabled { get; set; } = true;

    public override int CompareTo(object obj)
    {
      if (obj == null) return 1;

      InterfaceProviderDyn otherObj;
      int valueCompare = base.CompareTo(obj);
      if (valueCompare > 0)
        return 1;
      if (valueCompare < 0)
        return -1;
      otherObj = obj as InterfaceProviderDyn;
      if (otherObj == null)
        throw new Exception("Cannot compare these items!");

      // Version is compared as text, not numerically, so "10" sorts before "9" under
      // string.CompareTo.
      valueCompare = this.Version.CompareTo(otherObj.Version);
      if (valueCompare > 0)
        return 1;
      if (valueCompare < 0)
        return -1;
      // Enum CompareTo orders by the underlying numeric value of the InterfaceProviderType
      // members.
      valueCompare = this.Type.CompareTo(otherObj.Type);
      if (valueCompare > 0)
        return 1;
      if (valueCompare < 0)
        return -1;
      // LoadEnabled defaults to true, and false sorts before true.
      valueCompare = this.LoadEnabled.CompareTo(otherObj.LoadEnabled);
      if (valueCompare > 0)
        return 1;
      if (valueCompare < 0)
        return -1;
  
      return 0;
    }
  }
}
