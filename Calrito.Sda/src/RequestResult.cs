using System;

namespace Calrito.Sda 
{
  /// <summary>
  /// The positive result structure of the request call
  /// </summary>
  public class RequestResult : System.IComparable

  {
    /// <summary>
    /// The error indication if the operation failed, see <see cref="SdaError"/> for details.
    /// </summary>
    public SdaError Error { get; set; }

    /// <summary>
    /// Response PDU (Byte array).
    /// </summary>
    public byte[] Pdu { get; set; }

    /// <summary>
    /// Current time stamp (of the system)
    /// </summary>
    public System.UInt64 Timestamp { get; set; }

    /// <summary>
    /// Time stamp of the data reception (by the hardware)
    /// </summary>
    public System.UInt64 HardwareTimestamp { get; set; }

    /// <summary>
    /// Array of parameter read results of parameters which got fetched automatically during the request execution, see Id parameter of <see cref="ServiceResult"/>-.
    /// </summary>
    public ParameterResult[] Parameters { get; set; }

    /// <summary>
    /// Orders by Error, then Pdu, then Parameters. Timestamp and HardwareTimestamp take no part, so
    /// results that differ only in time compare equal. A null obj sorts first, and an obj of any
    /// other type throws.
    /// </summary>
    public virtual int CompareTo(object obj)
    {
      if (obj == null) return 1;

      RequestResult otherObj = obj as RequestResult;
      if (otherObj == null)
        throw new Exception("Cannot compare these items!");

      // A null Error sorts before a set one. When both are null, the comparison moves on to the
      // next field.
      if (this.Error == null)
      {
        if (otherObj.Error != null)
          return -1;
      }
      else
      {
        if (otherObj.Error == null)
          return 1;
        int valueCompare = this.Error.CompareTo(otherObj.Error);
        if (valueCompare > 0)
          return 1;
        if (valueCompare < 0)
          return -1;
      }
 
      if (this.Pdu == null)
      {
        if (otherObj.Pdu != null)
          return -1;
      }
      else
      {
        if (otherObj.Pdu == null)
          return 1;
        // Length decides before content, so the one-byte Pdu {0x05} sorts before {0x01, 0x00} even
        // though its first byte is larger.
        int valueCompare = this.Pdu.Length.CompareTo(otherObj.Pdu.Length);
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
 
      if (this.Parameters == null)
      {
        if (otherObj.Parameters != null)
          return -1;
      }
      else
      {
        if (otherObj.Parameters == null)
          return 1;
        int valueCompare = this.Parameters.Length.CompareTo(otherObj.Parameters.Length);
        if (valueCompare > 0)
          return 1;
        if (valueCompare < 0)
          return -1;
        // Every element must be non-null, or its CompareTo call throws.
        for (int count = 0; count < this.Parameters.Length; count++)
        {
          valueCompare = this.Parameters[count].CompareTo(otherObj.Parameters[count]);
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
