/*
 * Holds one server error report as six settable properties (error code and text, vendor code and
 * text, source and line), and orders reports by comparing those fields in that sequence, where the
 * first unequal field decides the result.
 */
using System;

namespace Calrito.Sda
{

public class MVCIServerError: System.IComparable
{
  public uint ErrorCode
  {
    get;
    set;
  }

  public string ErrorText
  {
    get;
    set;
  }

  public uint VendorCode
  {
    get;
    set;
  }

  public string VendorCodeText
  {
    get;
    set;
  }

  public string Source
  {
    get;
    set;
  }

  public uint Line
  {
    get;
    set;
  }
  
  
  /// <summary>
  /// Returns 1 for a null argument, so a report sorts after null, and throws for any object that
  /// isn't an MVCIServerError. Example: with equal ErrorCode 5 and ErrorText "a" versus "b", the
  /// result is -1 before the vendor fields are read.
  /// </summary>
  public int CompareTo(object obj)
  {
    if (null == obj)
    {
      return 1;
    }

    MVCIServerError rhsObject = obj as MVCIServerError;
    if (null == rhsObject)
    {
      throw new System.Exception("Cannot compare these items!");
    }

    int compareOperatorResult;

    compareOperatorResult = this.ErrorCode.CompareTo(rhsObject.ErrorCode);
    if (-1 == compareOperatorResult)
    {
      return -1;
    }
    if (1 == compareOperatorResult)
    {
      return 1;
    }

    // string.Compare puts a null text before any non-null text, and two nulls compare equal.
    compareOperatorResult = string.Compare(this.ErrorText, rhsObject.ErrorText);
    if (-1 == compareOperatorResult)
    {
      return -1;
    }
    if (1 == compareOperatorResult)
    {
      return 1;
    }

    compareOperatorResult = this.VendorCode.CompareTo(rhsObject.VendorCode);
    if (-1 == compareOperatorResult)
    {
      return -1;
    }
    if (1 == compareOperatorResult)
    {
      return 1;
    }

    compareOperatorResult = string.Compare(this.VendorCodeText, rhsObject.VendorCodeText);
    if (-1 == compareOperatorResult)
    {
      return -1;
    }
    if (1 == compareOperatorResult)
    {
      return 1;
    }

    compareOperatorResult = string.Compare(this.Source, rhsObject.Source);
    if (-1 == compareOperatorResult)
    {
      return -1;
    }
    if (1 == compareOperatorResult)
    {
      return 1;
    }

    compareOperatorResult = this.Line.CompareTo(rhsObject.Line);
    if (-1 == compareOperatorResult)
    {
      return -1;
    }
    if (1 == compareOperatorResult)
    {
      return 1;
    }

    return 0;
  }
}
} // namespace
