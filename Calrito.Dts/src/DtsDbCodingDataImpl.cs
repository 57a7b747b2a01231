using System;

namespace Calrito.Dts {
/// <summary>
/// Implements an MCDDbCodingData [A_DIAG-DB-DME,10] <p>
/// Coding data of a diagnostic reference system, 
/// may be needed by a DME System or external Diagnostic Tools
/// </summary>
	internal class DtsDbCodingDataImpl :
          MappedObject,
          DtsDbCodingData
         {
           /// <summary>
           /// Zero means no native object is mapped. The constructor sets the handle, and Dispose
           /// sets it back to zero.
           /// </summary>
           protected IntPtr m_dtsHandle = IntPtr.Zero;
           /// <summary>
           /// Constructor
           /// </summary>
           /// <param name="handle">handle to native DTS block</param>
           public DtsDbCodingDataImpl (IntPtr handle)
           : base ()  
           {
             // Handle has to be assigned before registering, because registration reads it as the
             // mapper key.
             Handle = handle;
             // Registers this wrapper with DTS_ObjectMapper under its native handle. Dispose
             // removes that entry again.
             DTS_ObjectMapper.registerObject(Handle, this);
           }  // DtsDbCodingDataImpl
           /// <summary>
           /// Dispose all resources
           /// </summary>
           public void Dispose ()
           {
             Dispose (true);
             // After an explicit Dispose the finalizer is suppressed, so the mapper entry is
             // removed only once.
             GC.SuppressFinalize(this);
           }  // Dispose
           /// <summary>
           /// Dispose managed resources
           /// </summary>
           /// <param name="disposing">true to dispose managed objects</param>
           protected virtual void Dispose (bool disposing)
           {
             // The zero check makes Dispose idempotent: a second call finds the handle cleared and
             // does nothing.
             if (Handle != IntPtr.Zero)
             {
               // Only the mapper entry is removed here. The disposing flag is not consulted, so
               // the finalizer path unregisters the same way.
               DTS_ObjectMapper.unregisterObject(Handle);
               // Property getters called after this pass the zero handle to the native side.
               Handle = IntPtr.Zero;
             }
           }  // Dispose
           /// <summary>
           /// Destructor - should never be called
           /// </summary>
          ~DtsDbCodingDataImpl ()
          {
            // Runs only when Dispose() was never called, since Dispose() suppresses finalization.
            Dispose (false);
          }

    /// <summary>
    /// Handle to DTS object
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
    }  // property Handle

    /// <summary>
    /// Filename of the coding data.
    /// </summary>
    public string FileName 
    {
      get
      {
        GC.KeepAlive(this);

        String_Struct outValue = new String_Struct();
        IntPtr native_error = CSWrap.CSNIDTS_DtsDbCodingData_getFileName(Handle, out outValue);
        // A non-zero return is a native error object. It becomes an MCDException and is thrown
        // before outValue is read. Every getter in this class follows this pattern.
        if (native_error != IntPtr.Zero) 
        {
             MCDException exc = DTS_ObjectMapper.createException(native_error);
             throw exc;
        }
        // makeString converts the native string structure into a managed string.
        string retString = outValue.makeString();
      
        return retString;
      }
    }  // attribute FileName

    /// <summary>
    /// Determines whether the coding data for a DME is internal (false) or 
    /// external (true).
    /// </summary>
    public bool IsLateBound 
    {
      get
      {
        GC.KeepAlive(this);

        bool outValue;
        IntPtr native_error = CSWrap.CSNIDTS_DtsDbCodingData_isLateBound(Handle, out outValue);
        if (native_error != IntPtr.Zero) 
        {
             MCDException exc = DTS_ObjectMapper.createException(native_error);
             throw exc;
        }
        return outValue;
      }
    }  // attribute IsLateBound

    /// <summary>
    /// Identifier of the long name
    /// </summary>
    public string LongNameID 
    {
      get
      {
        GC.KeepAlive(this);

        String_Struct outValue = new String_Struct();
        // The DtsDbObject, DtsNamedObject and DtsObject entry points take the same handle as the
        // coding data calls. That is how the inherited parts of this object are read.
        IntPtr native_error = CSWrap.CSNIDTS_DtsDbObject_getLongNameID(Handle, out outValue);
        if (native_error != IntPtr.Zero) 
        {
             MCDException exc = DTS_ObjectMapper.createException(native_error);
             throw exc;
        }
        string retString = outValue.makeString();
      
        return retString;
      }
    }  // attribute LongNameID

    /// <summary>
    /// Identifier of the description
    /// </summary>
    public string DescriptionID 
    {
      get
      {
        GC.KeepAlive(this);

        String_Struct outValue = new String_Struct();
        IntPtr native_error = CSWrap.CSNIDTS_DtsDbObject_getDescriptionID(Handle, out outValue);
        if (native_error != IntPtr.Zero) 
        {
             MCDException exc = DTS_ObjectMapper.createException(native_error);
             throw exc;
        }
        string retString = outValue.makeString();
      
        return retString;
      }
    }  // attribute DescriptionID

    /// <summary>
    /// Unique identifier of the object
    /// </summary>
    public string UniqueObjectIdentifier 
    {
      get
      {
        GC.KeepAlive(this);

        String_Struct outValue = new String_Struct();
        IntPtr native_error = CSWrap.CSNIDTS_DtsDbObject_getUniqueObjectIdentifier(Handle, out outValue);
        if (native_error != IntPtr.Zero) 
        {
             MCDException exc = DTS_ObjectMapper.createException(native_error);
             throw exc;
        }
        string retString = outValue.makeString();
      
        return retString;
      }
    }  // attribute UniqueObjectIdentifier

    /// <summary>
    /// file name of the database this object belongs to
    /// </summary>
    public string DatabaseFile 
    {
      get
      {
        GC.KeepAlive(this);

        String_Struct outValue = new String_Struct();
        IntPtr native_error = CSWrap.CSNIDTS_DtsDbObject_getDatabaseFile(Handle, out outValue);
        if (native_error != IntPtr.Zero) 
        {
             MCDException exc = DTS_ObjectMapper.createException(native_error);
             throw exc;
        }
        string retString = outValue.makeString();
      
        return retString;
      }
    }  // attribute DatabaseFile

    /// <summary>
    /// Description of the object
    /// </summary>
    public string Description 
    {
      get
      {
        GC.KeepAlive(this);

        String_Struct outValue = new String_Struct();
        IntPtr native_error = CSWrap.CSNIDTS_DtsNamedObject_getDescription(Handle, out outValue);
        if (native_error != IntPtr.Zero) 
        {
             MCDException exc = DTS_ObjectMapper.createException(native_error);
             throw exc;
        }
        string retString = outValue.makeString();
      
        return retString;
      }
    }  // attribute Description

    /// <summary>
    /// Short name of the object
    /// </summary>
    public string ShortName 
    {
      get
      {
        GC.KeepAlive(this);

        String_Struct outValue = new String_Struct();
        IntPtr native_error = CSWrap.CSNIDTS_DtsNamedObject_getShortName(Handle, out outValue);
        if (native_error != IntPtr.Zero) 
        {
             MCDException exc = DTS_ObjectMapper.createException(native_error);
             throw exc;
        }
        string retString = outValue.makeString();
      
        return retString;
      }
    }  // attribute ShortName

    /// <summary>
    /// Long name of the object
    /// </summary>
    public string LongName 
    {
      get
      {
        GC.KeepAlive(this);

        String_Struct outValue = new String_Struct();
        IntPtr native_error = CSWrap.CSNIDTS_DtsNamedObject_getLongName(Handle, out outValue);
        if (native_error != IntPtr.Zero) 
        {
             MCDException exc = DTS_ObjectMapper.createException(native_error);
             throw exc;
        }
        string retString = outValue.makeString();
      
        return retString;
      }
    }  // attribute LongName

    /// <summary>
    /// String identifier of the object
    /// </summary>
    public uint StringID 
    {
      get
      {
        GC.KeepAlive(this);

        uint outValue;
        IntPtr native_error = CSWrap.CSNIDTS_DtsNamedObject_getStringID(Handle, out outValue);
        if (native_error != IntPtr.Zero) 
        {
             MCDException exc = DTS_ObjectMapper.createException(native_error);
             throw exc;
        }
        return outValue;
      }
    }  // attribute StringID

    /// <summary>
    /// Returns the object Type (the class of this object)
    /// </summary>
    public MCDObjectType ObjectType 
    {
      get
      {
        GC.KeepAlive(this);

        MCDObjectType outValue;
        IntPtr native_error = CSWrap.CSNIDTS_DtsObject_getObjectType(Handle, out outValue);
        if (native_error != IntPtr.Zero) 
        {
             MCDException exc = DTS_ObjectMapper.createException(native_error);
             throw exc;
        }
        return outValue;
      }
    }  // attribute ObjectType

    /// <summary>
    /// Returns the Unique number of this object, unique within the given Database
    /// </summary>
    public uint ObjectID 
    {
      get
      {
        GC.KeepAlive(this);

        uint outValue;
        IntPtr native_error = CSWrap.CSNIDTS_DtsObject_getObjectID(Handle, out outValue);
        if (native_error != IntPtr.Zero) 
        {
             MCDException exc = DTS_ObjectMapper.createException(native_error);
             throw exc;
        }
        return outValue;
      }
    }  // attribute ObjectID
  }  // end of DtsDbCodingDataImpl
}  // end of namespace Calrito.Dts
