using System;

namespace Calrito.Sda 
{
  /// <summary>
  /// Configuration of a cyclic job, containing service, cycle time (in millisec.) and cycle
  /// count (how often the service should be sent). 
  /// Cyclic configuration doesn't start automatically. To execute the cyclic communication
  /// the <see cref="SDA.DiagConnection.CyclicStart()"/> method must be called.
  /// </summary>
  public class CyclicStartConfig : System.IComparable
  {
    /// <summary>
    /// Service input of a service, which will be sent cyclic, see chapter <see cref="ServiceInput"/>.
    /// </summary>
    public Calrito.Sda.ServiceInput Service { get; set; }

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

    /// <summary>
    /// Timeout in millisec. between two <see cref="CyclicStartConfig.Service"/> sending.
    /// </summary>
    public System.UInt32 CycleTime { get; set; }

    /// <summary>
    /// How often the <see cref="CyclicStartConfig.Service"/> should be sent.
    /// </summary>
    public System.UInt32 CollectCounter { get; set; }

    public System.UInt64 Handle { get; set; }

    /// <summary>
    /// Orders by Service, CycleTime, CollectCounter, then Target. Handle is left out, so two
    /// configs with the same service and timing compare equal whatever their handles.
    /// </summary>
    public virtual int CompareTo(object obj)
    {
      if (obj == null) return 1;

      CyclicStartConfig otherObj = obj as CyclicStartConfig;
      if (otherObj == null)
        throw new Exception("Cannot compare these items!");

      int valueCompare;
      // A null Service sorts before a set one. Otherwise ServiceInput's own CompareTo decides.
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
      // The values compare numerically, so a CycleTime of 100 sorts before 1000.
      valueCompare = this.CycleTime.CompareTo(otherObj.CycleTime);
      if (valueCompare > 0)
        return 1;
      if (valueCompare < 0)
        return -1;
      valueCompare = this.CollectCounter.CompareTo(otherObj.CollectCounter);
      if (valueCompare > 0)
        return 1;
      if (valueCompare < 0)
        return -1;
      // Target must not be null on this instance. It starts as an empty string, so only assigning
      // null makes this call throw.
      valueCompare = this.Target.CompareTo(otherObj.Target);
      if (valueCompare > 0)
        return 1;
      if (valueCompare < 0)
        return -1;
  
      return 0;
    }
  }
}
