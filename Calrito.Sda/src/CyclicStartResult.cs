using System;

namespace Calrito.Sda 
{
  /// <summary>
  /// Mirrors the fields of CyclicStartConfig and adds Error.
  /// </summary>
  public class CyclicStartResult : System.IComparable
  {
    /// <summary>
    /// Contains an error code if the operation failed, see <see cref="SDA.Error"/> for details.
    /// </summary>
    public Calrito.Sda.SdaError Error { get; set; }

    /// <summary>
    /// SDA Target, on which the <see cref="CyclicStartConfig.Service"/> should sent.
    /// 
    /// <remarks>
    /// This parameter overwrites the default target set during connection. It is possible to send/receive data from different targets on different channels.
    /// 
    /// This is a cross-reference to the <see cref="ResourceInformation.DisplayName"> ResourceInformation.DisplayName </see>, defined in the <see cref="ConnectResult.Information"/> of the <see cref="DiagConnection.Connect"/> method.
    /// </remarks>
    /// </summary>
    public string Target { get; set; } = "";

    public System.UInt64 Handle { get; set; }

    /// <summary>
    /// Timeout in millisec. between two <see cref="CyclicStartConfig.Service"/> sending.
    /// </summary>
    public System.UInt32 CycleTime { get; set; }

    /// <summary>
    /// Service input of a service, which will be sent cyclic, see chapter <see cref="ServiceInput"/>.
    /// </summary>
    public Calrito.Sda.ServiceInput Service { get; set; }

    /// <summary>
    /// How often the <see cref="CyclicStartConfig.Service"/> should be sent.
    /// </summary>
    public System.UInt32 CollectCounter { get; set; }

    /// <summary>
    /// The field order differs from CyclicStartConfig: Error, CycleTime, Target, Service, then
    /// CollectCounter. Handle is ignored. Sorting these records therefore need not give the same
    /// order as sorting the corresponding configs.
    /// </summary>
    public virtual int CompareTo(object obj)
    {
      if (obj == null) return 1;

      CyclicStartResult otherObj = obj as CyclicStartResult;
      if (otherObj == null)
        throw new Exception("Cannot compare these items!");

      int valueCompare;
      // Records with no Error sort before records that have one.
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
      valueCompare = this.CycleTime.CompareTo(otherObj.CycleTime);
      if (valueCompare > 0)
        return 1;
      if (valueCompare < 0)
        return -1;
      // Target must not be null on this instance. A null Target on the other side sorts first.
      valueCompare = this.Target.CompareTo(otherObj.Target);
      if (valueCompare > 0)
        return 1;
      if (valueCompare < 0)
        return -1;
      if (this.Service == null)
      {
        if (otherObj.Service != null)
          return -1;
      }
      else
      {
        if (otherObj.Service == null)
          return 1;
        valueCompare = this.Service.CompareTo(otherObj.Service);
        if (valueCompare > 0)
          return 1;
        if (valueCompare < 0)
          return -1;
      }
      valueCompare = this.CollectCounter.CompareTo(otherObj.CollectCounter);
      if (valueCompare > 0)
        return 1;
      if (valueCompare < 0)
        return -1;
  
      return 0;
    }
  }
}
