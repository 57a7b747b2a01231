using System;

namespace Calrito.Sda 
{
  /// <summary>
  /// The negative result structure of the request call
  /// </summary>
  public class NegativeResponse : System.IComparable
  {
    /// <summary>
    /// Error code of the ECU, see list of relevant NRCs in <see cref="SDA.Error"/>.
    /// </summary>
    public System.UInt32 Nrc { get; set; }

    /// <summary>
    /// Textual error messages belonging to the NRC.
    /// 
    /// <remarks>
    /// Please note: the content is not a textual <see cref="SdaError"/> message but describes the NRC instead.
    /// </remarks>
    /// </summary>
    public string NrcText { get; set; } = "";

    /// <summary>
    /// Current time stamp (of the system)
    /// </summary>
    public System.UInt64 Timestamp { get; set; }

    /// <summary>
    /// Time stamp of the data reception (by the hardware)
    /// </summary>
    public System.UInt64 HardwareTimestamp { get; set; }

    /// <summary>
    /// Response PDU (Byte array).
    /// </summary>
    public byte[] Pdu { get; set; }

    /// <summary>
    /// Orders by Nrc, then NrcText, then Pdu. Both timestamps are ignored, and the result is always
    /// clamped to -1, 0 or 1.
    /// </summary>
    public virtual int CompareTo(object obj)
    {
      if (obj == null) return 1;

      NegativeResponse otherObj = obj as NegativeResponse;
      if (otherObj == null)
        throw new Exception("Cannot compare these items!");

      int valueCompare;
      valueCompare = this.Nrc.CompareTo(otherObj.Nrc);
      if (valueCompare > 0)
        return 1;
      if (valueCompare < 0)
        return -1;
      // NrcText must not be null on this instance. A null NrcText on the other side sorts first.
      // The text is compared with the current culture's string rules.
      valueCompare = this.NrcText.CompareTo(otherObj.NrcText);
      if (valueCompare > 0)
        return 1;
      if (valueCompare < 0)
        return -1;
 
      if (this.Pdu == null)
      {
        if (otherObj.Pdu != null)
          return -1;
      }
      else
      {
        if (otherObj.Pdu == null)
          return 1;
        // The shorter Pdu sorts first before any byte is looked at, the same as with the other
        // byte arrays here.
        valueCompare = this.Pdu.Length.CompareTo(otherObj.Pdu.Length);
        if (valueCompare > 0)
          return 1;
        if (valueCompare < 0)
          return -1;
        for (int count = 0; count < this.Pdu.Length; count++)
        {
          valueCompare = this.Pdu[count].CompareTo(otherObj.Pdu[count]);
          if (valueCompare > 0)
            return 1;
          if (valueCompare < 0)
            return -1;
        }
      }
 
      return 0;
    }
  }
}
