/*
 * Wraps a native request definition handle, using the same registration lifecycle and call pattern
 * as DtsDbRawServiceImpl. Getters pass Handle to request-layer native functions, turn a nonzero
 * exception pointer into a thrown exception, and otherwise return a plain value, a string through
 * makeString, or a wrapper built by createObject and cast with as. The db object, named object and
 * object layer getters call the same native functions as the raw service wrapper.
 */
using System;

namespace Calrito.Dts {
  internal class DtsDbRequestImpl : MappedObject, DtsDbRequest, MCDDbRequest, MCDDbObject, MCDNamedObject, MCDObject, System.IDisposable {
    /// <summary>
    /// Starts at zero and is reset to zero by Dispose; a zero value makes later Dispose calls do
    /// nothing.
    /// </summary>
    protected System.IntPtr m_dtsHandle = System.IntPtr.Zero;

    /// <summary>
    /// Stores the handle and then registers this wrapper with DTS_ObjectMapper under it; the entry
    /// stays until Dispose removes it.
    /// </summary>
    public DtsDbRequestImpl(nint handle)
           {
                 this.Handle = handle;
                 Calrito.Dts.DTS_ObjectMapper.registerObject(this.Handle, this);
                   }


    /// <summary>
    /// Suppressing finalization after cleanup keeps the finalizer from unregistering a second time.
    /// </summary>
    public void Dispose()
           {
                 Dispose(true);
         System.GC.SuppressFinalize(this);
                   }

         /// <summary>
         /// Both paths unregister and then zero the handle, whatever the value of disposing; the
         /// zero check makes a repeat call do nothing.
         /// </summary>
         protected virtual void Dispose(bool disposing)
           {
                        if (this.Handle != System.IntPtr.Zero )
                        {
                          Calrito.Dts.DTS_ObjectMapper.unregisterObject(this.Handle);
                          this.Handle = System.IntPtr.Zero;
                        }
                   }

         /// <summary>
         /// Reached only when Dispose was never called; it removes the mapper entry for that
         /// wrapper.
         /// </summary>
         ~DtsDbRequestImpl()
           {
                 Dispose(false);
                   }


    #region P/Invoke

    /// <summary>
    /// The setter replaces the stored handle without touching the mapper registration, and every
    /// getter reads it at call time.
    /// </summary>
    public System.IntPtr Handle
    {
      get
      {
        return this.m_dtsHandle;
      }
      set
      {
        this.m_dtsHandle = value;
      }
    }

    /// <summary>
    /// The default PDU comes back as a value object cast to DtsValue, or as null if createObject
    /// yields a different type.
    /// </summary>
    public Calrito.Dts.MCDValue DefaultPDU
    {
      get
      {
        System.GC.KeepAlive (this);
        Calrito.Dts.ObjectInfo_Struct result = new Calrito.Dts.ObjectInfo_Struct();
        System.IntPtr exception = CSWrap.CSNIDTS_DtsDbRequest_getDefaultPDU(Handle, out result);
        if (exception != System.IntPtr.Zero)
        {
          throw Calrito.Dts.DTS_ObjectMapper.createException(exception);
        }
        return Calrito.Dts.DTS_ObjectMapper.createObject(result.m_handle, result.m_type) as Calrito.Dts.DtsValue;
      }
    }


    /// <summary>
    /// A ushort, so the value lies between 0 and 65535. It is fetched separately from PDUMaxLength,
    /// and the two are not compared here.
    /// </summary>
    public ushort PDUMinLength
    {
      get
      {
        System.GC.KeepAlive (this);
        ushort result;
        System.IntPtr exception = CSWrap.CSNIDTS_DtsDbRequest_getPDUMinLength(Handle, out result);
        if (exception != System.IntPtr.Zero)
        {
          throw Calrito.Dts.DTS_ObjectMapper.createException(exception);
        }
        return result;
      }
    }


    /// <summary>
    /// A ushort read through its own native call, using the same 0 to 65535 range as PDUMinLength.
    /// </summary>
    public ushort PDUMaxLength
    {
      get
      {
        System.GC.KeepAlive (this);
        ushort result;
        System.IntPtr exception = CSWrap.CSNIDTS_DtsDbRequest_getPDUMaxLength(Handle, out result);
        if (exception != System.IntPtr.Zero)
        {
          throw Calrito.Dts.DTS_ObjectMapper.createException(exception);
        }
        return result;
      }
    }


    /// <summary>
    /// The parameter collection comes from the request layer and is cast to DtsDbRequestParameters.
    /// </summary>
    public Calrito.Dts.MCDDbRequestParameters DbRequestParameters
    {
      get
      {
        System.GC.KeepAlive (this);
        Calrito.Dts.ObjectInfo_Struct result = new Calrito.Dts.ObjectInfo_Struct();
        System.IntPtr exception = CSWrap.CSNIDTS_DtsDbRequest_getDbRequestParameters(Handle, out result);
        if (exception != System.IntPtr.Zero)
        {
          throw Calrito.Dts.DTS_ObjectMapper.createException(exception);
        }
        return Calrito.Dts.DTS_ObjectMapper.createObject(result.m_handle, result.m_type) as Calrito.Dts.DtsDbRequestParameters;
      }
    }


    /// <summary>
    /// Request-layer native call, distinct from the data primitive version in DtsDbRawServiceImpl,
    /// with the same DtsDbSpecialDataGroups cast.
    /// </summary>
    public Calrito.Dts.MCDDbSpecialDataGroups DbSDGs
    {
      get
      {
        System.GC.KeepAlive (this);
        Calrito.Dts.ObjectInfo_Struct result = new Calrito.Dts.ObjectInfo_Struct();
        System.IntPtr exception = CSWrap.CSNIDTS_DtsDbRequest_getDbSDGs(Handle, out result);
        if (exception != System.IntPtr.Zero)
        {
          throw Calrito.Dts.DTS_ObjectMapper.createException(exception);
        }
        return Calrito.Dts.DTS_ObjectMapper.createObject(result.m_handle, result.m_type) as Calrito.Dts.DtsDbSpecialDataGroups;
      }
    }


    /// <summary>
    /// The db object layer starts here; these functions match the ones the raw service wrapper
    /// calls.
    /// </summary>
    public string LongNameID
    {
      get
      {
        System.GC.KeepAlive (this);
        Calrito.Dts.String_Struct result = new Calrito.Dts.String_Struct();
        System.IntPtr exception = CSWrap.CSNIDTS_DtsDbObject_getLongNameID(Handle, out result);
        if (exception != System.IntPtr.Zero)
        {
          throw Calrito.Dts.DTS_ObjectMapper.createException(exception);
        }
        return result.makeString();
      }
    }


    public string DescriptionID
    {
      get
      {
        System.GC.KeepAlive (this);
        Calrito.Dts.String_Struct result = new Calrito.Dts.String_Struct();
        System.IntPtr exception = CSWrap.CSNIDTS_DtsDbObject_getDescriptionID(Handle, out result);
        if (exception != System.IntPtr.Zero)
        {
          throw Calrito.Dts.DTS_ObjectMapper.createException(exception);
        }
        return result.makeString();
      }
    }


    public string UniqueObjectIdentifier
    {
      get
      {
        System.GC.KeepAlive (this);
        Calrito.Dts.String_Struct result = new Calrito.Dts.String_Struct();
        System.IntPtr exception = CSWrap.CSNIDTS_DtsDbObject_getUniqueObjectIdentifier(Handle, out result);
        if (exception != System.IntPtr.Zero)
        {
          throw Calrito.Dts.DTS_ObjectMapper.createException(exception);
        }
        return result.makeString();
      }
    }


    public string DatabaseFile
    {
      get
      {
        System.GC.KeepAlive (this);
        Calrito.Dts.String_Struct result = new Calrito.Dts.String_Struct();
        System.IntPtr exception = CSWrap.CSNIDTS_DtsDbObject_getDatabaseFile(Handle, out result);
        if (exception != System.IntPtr.Zero)
        {
          throw Calrito.Dts.DTS_ObjectMapper.createException(exception);
        }
        return result.makeString();
      }
    }


    /// <summary>
    /// Named object layer getters follow; each converts a String_Struct with makeString.
    /// </summary>
    public string Description
    {
      get
      {
        System.GC.KeepAlive (this);
        Calrito.Dts.String_Struct result = new Calrito.Dts.String_Struct();
        System.IntPtr exception = CSWrap.CSNIDTS_DtsNamedObject_getDescription(Handle, out result);
        if (exception != System.IntPtr.Zero)
        {
          throw Calrito.Dts.DTS_ObjectMapper.createException(exception);
        }
        return result.makeString();
      }
    }


    public string ShortName
    {
      get
      {
        System.GC.KeepAlive (this);
        Calrito.Dts.String_Struct result = new Calrito.Dts.String_Struct();
        System.IntPtr exception = CSWrap.CSNIDTS_DtsNamedObject_getShortName(Handle, out result);
        if (exception != System.IntPtr.Zero)
        {
          throw Calrito.Dts.DTS_ObjectMapper.createException(exception);
        }
        return result.makeString();
      }
    }


    public string LongName
    {
      get
      {
        System.GC.KeepAlive (this);
        Calrito.Dts.String_Struct result = new Calrito.Dts.String_Struct();
        System.IntPtr exception = CSWrap.CSNIDTS_DtsNamedObject_getLongName(Handle, out result);
        if (exception != System.IntPtr.Zero)
        {
          throw Calrito.Dts.DTS_ObjectMapper.createException(exception);
        }
        return result.makeString();
      }
    }


    /// <summary>
    /// An unsigned 32-bit value returned as the named object layer wrote it.
    /// </summary>
    public uint StringID
    {
      get
      {
        System.GC.KeepAlive (this);
        uint result;
        System.IntPtr exception = CSWrap.CSNIDTS_DtsNamedObject_getStringID(Handle, out result);
        if (exception != System.IntPtr.Zero)
        {
          throw Calrito.Dts.DTS_ObjectMapper.createException(exception);
        }
        return result;
      }
    }


    /// <summary>
    /// Base object layer. The type enum comes straight from the out parameter.
    /// </summary>
    public Calrito.Dts.MCDObjectType ObjectType
    {
      get
      {
        System.GC.KeepAlive (this);
        Calrito.Dts.MCDObjectType result;
        System.IntPtr exception = CSWrap.CSNIDTS_DtsObject_getObjectType(Handle, out result);
        if (exception != System.IntPtr.Zero)
        {
          throw Calrito.Dts.DTS_ObjectMapper.createException(exception);
        }
        return result;
      }
    }


    /// <summary>
    /// Not cached; each read makes a new native call with the current Handle.
    /// </summary>
    public uint ObjectID
    {
      get
      {
        System.GC.KeepAlive (this);
        uint result;
        System.IntPtr exception = CSWrap.CSNIDTS_DtsObject_getObjectID(Handle, out result);
        if (exception != System.IntPtr.Zero)
        {
          throw Calrito.Dts.DTS_ObjectMapper.createException(exception);
        }
        return result;
      }
    }

    #endregion // P/Invoke
  } // class
} // namespace
