using System;

namespace Calrito.Sda 
{
  /// <summary>
  /// System Details of a Bus system interface
  /// </summary>
  public class InterfaceInformation : System.IComparable
  {
    /// <summary>
    /// Type of the bus system interface.
    /// 
    /// <para>Examples: &quot;ETHERNET&quot;, &quot;RS232&quot;</para>
    /// 
    /// <remarks>
    /// This type and the bus interface configuration are displayed in the Bus System Interface window.
    /// </remarks>
    /// </summary>
    public string Type { get; set; } = "";

    /// <summary>
    /// Type of the cable, currently always returns an empty string.
    /// </summary>
    public string DefaultCable { get; set; } = "";

    public string[] Cables { get; set; }

    public Calrito.Sda.InterfaceProviderType BusSystemInterfaceType { get; set; }

    /// <summary>
    /// Version of the bus system interface
    /// </summary>
    public string Version { get; set; } = "";

    /// <summary>
    /// Orders by Type, DefaultCable, Cables, BusSystemInterfaceType, then Version. The string
    /// fields must not be null on this instance, and each starts as an empty string.
    /// </summary>
    public virtual int CompareTo(object obj)
    {
      if (obj == null) return 1;

      InterfaceInformation otherObj = obj as InterfaceInformation;
      if (otherObj == null)
        throw new Exception("Cannot compare these items!");

      int valueCompare;
      valueCompare = this.Type.CompareTo(otherObj.Type);
      if (valueCompare > 0)
        return 1;
      if (valueCompare < 0)
        return -1;
      valueCompare = this.DefaultCable.CompareTo(otherObj.DefaultCable);
      if (valueCompare > 0)
        return 1;
      if (valueCompare < 0)
        return -1;

      if (this.Cables == null)
      {
        if (otherObj.Cables != null)
          return -1;
      }
      else
      {
        if (otherObj.Cables == null)
          return 1;
        // A null Cables sorts before an empty array. Otherwise the count decides first, then each
        // name in array order. Entries must be non-null.
        int valueCompare2 = this.Cables.Length.CompareTo(otherObj.Cables.Length);
        if (valueCompare2 > 0)
          return 1;
        if (valueCompare2 < 0)
          return -1;
        for (int count = 0; count < this.Cables.Length; count++)
        {
          valueCompare2 = this.Cables[count].CompareTo(otherObj.Cables[count]);
          if (valueCompare2 > 0)
            return 1;
          if (valueCompare2 < 0)
            return -1;
        }
      }
      // BusSystemInterfaceType compares by its underlying enum value.
      valueCompare = this.BusSystemInterfaceType.CompareTo(otherObj.BusSystemInterfaceType);
      if (valueCompare > 0)
        return 1;
      if (valueCompare < 0)
        return -1;
      // Version is compared as text, not numerically, so "1.10" sorts before "1.9".
      valueCompare = this.Version.CompareTo(otherObj.Version);
      if (valueCompare > 0)
        return 1;
      if (valueCompare < 0)
        return -1;
  
      return 0;
    }
  }
}
