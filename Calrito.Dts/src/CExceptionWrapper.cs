using System;
using System.Text;

namespace Calrito.Dts
{
  /**
  * @class DtsException
  * @brief DTS Exception Base
  * @dtsmember_prefix d
  * 
  * @date 2014-12-04
  * @module DTS-Server 
  * 
  * @example ./tutorial/cs/07_ExceptionHandling.cs
  */
  /// <summary>
  /// Generic Exception class that derives from C# system.Exception to be used in all thread based DTS API functions.
  /// </summary>
  public abstract class DtsException : MCDException
  {
    /* --------------------------------------------- constructor ---------------------------------------------- */
    protected DtsException()
      : base()
    {
    }
  }


  /// <summary>
  /// implementation class.
  /// </summary>
  internal class DtsExceptionImpl : DtsException
  {
    protected IntPtr m_dtsHandle = IntPtr.Zero; /**< @brief internal object handle */

    /* --------------------------------------------- constructor ---------------------------------------------- */
    public DtsExceptionImpl(IntPtr handle)
    {
      // Registering hands this instance to the mapper under the native handle, before any property
      // is read.
      Handle = handle;
      DTS_ObjectMapper.registerObject(Handle, this);
    }

    protected override void Dispose(bool disposing)
    {
      // Zero marks the wrapper as released, so a second Dispose or the finalizer after Dispose
      // does nothing more. Later property reads pass IntPtr.Zero to the native side.
      if (Handle != IntPtr.Zero)
      {
        DTS_ObjectMapper.unregisterObject(Handle);
        Handle = IntPtr.Zero;
      }
    }

    /* -------------------------------------------- destructor ------------------------------------------------ */
    ~DtsExceptionImpl()
    {

      Dispose(false);
    }

    /// <summary>
    /// Override of the default Message behavior
    /// </summary>
    public override string Message
    {
      get
      {
        // Message is built on every read from three native calls (error, source file, source
        // line), so reading it can itself throw a native-side exception.
        return ToString();
      }
    }

    public override string ToString()
    {
      MCDError error = Error;
      StringBuilder message = new StringBuilder();
      // The enum is cast to int so the numeric code appears, e.g. a description followed by "
      // (code = 12)".
      message.AppendLine(error.CodeDescription.ToString() + " (code = " + ((int)error.Code).ToString() + ")");
      message.Append("Severity = ");
      message.AppendLine(error.Severity.ToString());
      message.Append("VendorCodeDescription = ");
      message.AppendLine(error.VendorCodeDescription + " (code = " + error.VendorCode.ToString() + ")");
      // Blank line separates the error part from the source position.
      message.AppendLine("");
      message.Append("SourceFile = ");
      // Source position in file(line) form, e.g. a path followed by "(42)".
      message.AppendLine(SourceFile + "(" + SourceLine.ToString() + ")");
      return message.ToString();
    }

    /// <summary>
    /// Handle of the unmanaged library object
    /// </summary>
    public IntPtr Handle
    {
      get
      {
        return m_dtsHandle;
      }
      set
      {
        m_dtsHandle = value;
      }
    }



    /// <summary>
    /// Returns error structure
    /// </summary>
    public override MCDError Error
    {
      get
      {
        GC.KeepAlive(this);
        ObjectInfo_Struct objectInfo = new ObjectInfo_Struct();
        IntPtr exception = CSWrap.CSNIDTS_DtsException_getError(this.Handle, out objectInfo);
        // A non-zero return is a native error object; it is turned into a managed exception and
        // thrown, and the out struct is not read.
        if (exception != IntPtr.Zero)
        {
          throw DTS_ObjectMapper.createException(exception); // some functions can not return any error, but this one
        }

        // `as` yields null when the mapper builds an object that is not a DtsError.
        return DTS_ObjectMapper.createObject(objectInfo.m_handle, objectInfo.m_type) as DtsError;
      }
    }

    /// <summary>
    /// Returns code file
    /// </summary>
    public override string SourceFile
    {
      get
      {
        GC.KeepAlive(this);
        String_Struct str = new String_Struct();
        IntPtr exception = CSWrap.CSNIDTS_DtsException_getSourceFile(this.Handle, out str);
        if (exception != IntPtr.Zero)
        {
          throw DTS_ObjectMapper.createException(exception); // some functions can not return any error, but this one
        }

        return str.makeString();
      }
    }

    /// <summary>
    /// Returns code line
    /// </summary>
    public override UInt32 SourceLine
    {
      get
      {
        GC.KeepAlive(this);
        UInt32 line;
        IntPtr exception = CSWrap.CSNIDTS_DtsException_getSourceLine(this.Handle, out line);
        if (exception != IntPtr.Zero)
        {
          throw DTS_ObjectMapper.createException(exception); // some functions can not return any error, but this one
        }

        return line;
      }
    }

    /**
     @brief   OCX Handle
     @date    2020-07-16
     @version 9.10.35
     @return  System::UInt32*/
    public UInt32 ObjectID
    {
      get
      {
        GC.KeepAlive(this);
        UInt32 objId;
        IntPtr exception = CSWrap.CSNIDTS_DtsObject_getObjectID(this.Handle, out objId);
        if (exception != IntPtr.Zero)
        {
          throw DTS_ObjectMapper.createException(exception); // some functions can not return any error, but this one
        }

        return objId;
      }
    }

    /**
     @brief   C++ ObjectType
     @date    2020-07-16
     @version 9.10.35
     @return  Calrito::DTS::MCDOTEnum*/
    public override MCDObjectType ObjectType
    {
      get
      {
        GC.KeepAlive(this);
        MCDObjectType oType;
        IntPtr exception = CSWrap.CSNIDTS_DtsObject_getObjectType(this.Handle, out oType);
        if (exception != IntPtr.Zero)
        {
          throw DTS_ObjectMapper.createException(exception); // some functions can not return any error, but this one
        }

        return oType;
      }
    }

  } // DtsExceptionImpl
} // namespace
