using System;

namespace Calrito.Sda
{
  /// <summary>
  /// A flash process contains multiple messages, executed in a defined order.
  /// With the execution stage changes the status of this structure. The
  /// <see cref="FlashResult.Progress"/> parameter indicates the current message
  /// which should be executed after return of the function call. The status
  /// change will be indicated by the response callback function to the
  /// calling application.
  /// </summary>
  public class FlashResult : System.IComparable
  {
    /// <summary>
    /// Contains an error code if the operation failed, see <see cref="SdaError"/> for details.
    /// </summary>
    public Calrito.Sda.SdaError Error { get; set; }

    /// <summary>
    /// the connection identifier
    /// </summary>
    public string Target { get; set; } = "";

    /// <summary>
    /// Progress step of flashing (in percent).
    /// </summary>
    public System.UInt16 Progress { get; set; }

    /// <summary>
    /// describes the current status of the flash process (started or not)
    /// </summary>
    public bool Started { get; set; }

    public string Session { get; set; } = "";

    /// <summary>
    /// describes the current status of the flash process (finished or not)
    /// </summary>
    public bool Finished { get; set; }

    /// <summary>
    /// indicates the time of the process has been executed.
    /// </summary>
    public System.UInt32 Time { get; set; }

    /// <summary>
    /// Not needed for now, leave empty!
    /// </summary>
    public string[] Infos { get; set; }

    public string Class { get; set; } = "";

    public string Priority { get; set; } = "";

    /// <summary>
    /// Orders by Error, Started, Target, Session, Finished, Time, Infos, Class, then Priority.
    /// Progress is ignored, so results that differ only in percent compare equal.
    /// </summary>
    public virtual int CompareTo(object obj)
    {
      if (obj == null) return 1;

      FlashResult otherObj = obj as FlashResult;
      if (otherObj == null)
        throw new Exception("Cannot compare these items!");

      int valueCompare;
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
      // false sorts before true, so results that have not started come before started ones when
      // Error matches.
      valueCompare = this.Started.CompareTo(otherObj.Started);
      if (valueCompare > 0)
        return 1;
      if (valueCompare < 0)
        return -1;
      // Target, Session, Class and Priority must not be null on this instance. All of them start
      // as empty strings.
      valueCompare = this.Target.CompareTo(otherObj.Target);
      if (valueCompare > 0)
        return 1;
      if (valueCompare < 0)
        return -1;
      valueCompare = this.Session.CompareTo(otherObj.Session);
      if (valueCompare > 0)
        return 1;
      if (valueCompare < 0)
        return -1;
      valueCompare = this.Finished.CompareTo(otherObj.Finished);
      if (valueCompare > 0)
        return 1;
      if (valueCompare < 0)
        return -1;
      // Time compares as an unsigned number, and smaller values sort first.
      valueCompare = this.Time.CompareTo(otherObj.Time);
      if (valueCompare > 0)
        return 1;
      if (valueCompare < 0)
        return -1;

      // A null Infos sorts before an empty array, so leaving it null and setting it to an empty
      // array give different orders.
      if (this.Infos == null)
      {
        if (otherObj.Infos != null)
          return -1;
      }
      else
      {
        if (otherObj.Infos == null)
          return 1;
        int valueCompare2 = this.Infos.Length.CompareTo(otherObj.Infos.Length);
        if (valueCompare2 > 0)
          return 1;
        if (valueCompare2 < 0)
          return -1;
        for (int count = 0; count < this.Infos.Length; count++)
        {
          valueCompare2 = this.Infos[count].CompareTo(otherObj.Infos[count]);
          if (valueCompare2 > 0)
            return 1;
          if (valueCompare2 < 0)
            return -1;
        }
      }
      valueCompare = this.Class.CompareTo(otherObj.Class);
      if (valueCompare > 0)
        return 1;
      if (valueCompare < 0)
        return -1;
      // Priority is text here, not a number, so "10" sorts before "9".
      valueCompare = this.Priority.CompareTo(otherObj.Priority);
      if (valueCompare > 0)
        return 1;
      if (valueCompare < 0)
        return -1;
  
      return 0;
    }
  }
}
