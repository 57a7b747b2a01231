/*
 * Wraps one native interface resource, held by an IntPtr handle, and exposes what it links to and
 * its state: the physical interface link, the interface, the protocol type, whether it is
 * available and whether it is in use, plus its names, string ID, object type and ID. Each property
 * calls a CSWrap function on the stored handle. On a non-zero return it throws the exception
 * DTS_ObjectMapper builds from it. Otherwise it converts the result: object handles through the
 * mapper, strings through String_Struct.makeString. The constructor registers the wrapper with the
 * mapper and disposal unregisters it.
 */
using System;

namespace Calrito.Dts
{
  internal class DtsInterfaceResourceImpl : MappedObject, DtsInterfaceResource
  {
    /// <summary>
    /// native object handle
    /// </summary>
    protected IntPtr m_dtsHandle = IntPtr.Zero;
    public DtsInterfaceResourceImpl(IntPtr handle)
    {
      Handle = handle;
      // Registers this wrapper in DTS_ObjectMapper under its handle; Dispose(bool) removes that
      // entry.
      DTS_ObjectMapper.registerObject(Handle, this);
    }

    /// <summary>
    /// implementation of IDisposable
    /// </summary>
    public void Dispose    ()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    /// <summary>
    /// implementing dispose pattern
    /// </summary>
    protected virtual void Dispose(bool disposing)
    {
      // The disposing flag is not read, so explicit disposal and finalization do the same thing.
      // Both only unregister and clear the handle; no CSWrap call is made here. A second call
      // finds Zero and does nothing.
      if (Handle != IntPtr.Zero)
      {
        DTS_ObjectMapper.unregisterObject(Handle);
        Handle = IntPtr.Zero;
      }
    }

    /// <summary>
    /// Finalizer
    /// </summary>
    ~DtsInterfaceResourceImpl()
    {
      // Runs only when Dispose() was never called, because Dispose() suppresses finalization.
      Dispose(false);
    }

    /// <summary>
    /// native handle for direct access
    /// </summary>
    public IntPtr Handle
    {
      set { m_dtsHandle = value; }
      get { return m_dtsHandle; }
    }

    public MCDDbPhysicalVehicleLinkOrInterface DbPhysicalInterfaceLink      
    {
      get 
      {
        GC.KeepAlive(this);
        ObjectInfo_Struct funcRetVal_ = new ObjectInfo_Struct();
        // The returned struct holds a native handle and a type tag, from which the mapper builds
        // the managed wrapper.
        IntPtr exc_ = CSWrap.CSNIDTS_DtsInterfaceResource_getDbPhysicalInterfaceLink(Handle, out funcRetVal_);
        if (exc_ != IntPtr.Zero)
          throw DTS_ObjectMapper.createException(exc_);
        // `as` yields null if the wrapper built is not a DtsDbPhysicalVehicleLinkOrInterface.
        return DTS_ObjectMapper.createObject(funcRetVal_.m_handle, funcRetVal_.m_type) as DtsDbPhysicalVehicleLinkOrInterface;
      }
    } // DbPhysicalInterfaceLink

    public MCDInterface Interface      
    {
      get 
      {
        GC.KeepAlive(this);
        ObjectInfo_Struct funcRetVal_ = new ObjectInfo_Struct();
        IntPtr exc_ = CSWrap.CSNIDTS_DtsInterfaceResource_getInterface(Handle, out funcRetVal_);
        if (exc_ != IntPtr.Zero)
          throw DTS_ObjectMapper.createException(exc_);
        // `as` yields null if the wrapper built is not a DtsInterface.
        return DTS_ObjectMapper.createObject(funcRetVal_.m_handle, funcRetVal_.m_type) as DtsInterface;
      }
    } // Interface

    public string ProtocolType      
    {
      get 
      {
        GC.KeepAlive(this);
        String_Struct funcRetVal_ = new String_Struct();
        IntPtr exc_ = CSWrap.CSNIDTS_DtsInterfaceResource_getProtocolType(Handle, out funcRetVal_);
        if (exc_ != IntPtr.Zero)
          throw DTS_ObjectMapper.createException(exc_);
        // The native string arrives in a String_Struct and is converted to a managed string here.
        return funcRetVal_.makeString();
      }
    } // ProtocolType

    public bool IsAvailable      
    {
      get 
      {
        GC.KeepAlive(this);
        bool funcRetVal_ = false;
        // Read live on every access, so two reads in a row can differ if the native state changes
        // between them.
        IntPtr exc_ = CSWrap.CSNIDTS_DtsInterfaceResource_isAvailable(Handle, out funcRetVal_);
        if (exc_ != IntPtr.Zero)
          throw DTS_ObjectMapper.createException(exc_);
        return funcRetVal_;
      }
    } // IsAvailable

    public bool IsInUse      
    {
      get 
      {
        GC.KeepAlive(this);
        bool funcRetVal_ = false;
        // Read live from native code like IsAvailable; the value is not stored on the wrapper.
        IntPtr exc_ = CSWrap.CSNIDTS_DtsInterfaceResource_isInUse(Handle, out funcRetVal_);
        if (exc_ != IntPtr.Zero)
          throw DTS_ObjectMapper.createException(exc_);
        return funcRetVal_;
      }
    } // IsInUse

    public string Description      
    {
      get 
      {
        GC.KeepAlive(this);
        String_Struct funcRetVal_ = new String_Struct();
        // This and the three properties below use the generic named-object entry points on the
        // same handle, not functions specific to interface resources.
        IntPtr exc_ = CSWrap.CSNIDTS_DtsNamedObject_getDescription(Handle, out funcRetVal_);
        if (exc_ != IntPtr.Zero)
          throw DTS_ObjectMapper.createException(exc_);
        return funcRetVal_.makeString();
      }
    } // Description

    public string ShortName      
    {
      get 
      {
        GC.KeepAlive(this);
        String_Struct funcRetVal_ = new String_Struct();
        IntPtr exc_ = CSWrap.CSNIDTS_DtsNamedObject_getShortName(Handle, out funcRetVal_);
        if (exc_ != IntPtr.Zero)
          throw DTS_ObjectMapper.createException(exc_);
        return funcRetVal_.makeString();
      }
    } // ShortName

    public string LongName      
    {
      get 
      {
        GC.KeepAlive(this);
        String_Struct funcRetVal_ = new String_Struct();
        IntPtr exc_ = CSWrap.CSNIDTS_DtsNamedObject_getLongName(Handle, out funcRetVal_);
        if (exc_ != IntPtr.Zero)
          throw DTS_ObjectMapper.createException(exc_);
        return funcRetVal_.makeString();
      }
    } // LongName

    public uint StringID      
    {
      get 
      {
        GC.KeepAlive(this);
        uint funcRetVal_ = 0;
        IntPtr exc_ = CSWrap.CSNIDTS_DtsNamedObject_getStringID(Handle, out funcRetVal_);
        if (exc_ != IntPtr.Zero)
          throw DTS_ObjectMapper.createException(exc_);
        return funcRetVal_;
      }
    } // StringID

    public MCDObjectType ObjectType      
    {
      get 
      {
        GC.KeepAlive(this);
        MCDObjectType funcRetVal_ = new MCDObjectType();
        // Uses the generic object entry point; ObjectID below does the same.
        IntPtr exc_ = CSWrap.CSNIDTS_DtsObject_getObjectType(Handle, out funcRetVal_);
        if (exc_ != IntPtr.Zero)
          throw DTS_ObjectMapper.createException(exc_);
        return funcRetVal_;
      }
    } // ObjectType

    public uint ObjectID      
    {
      get 
      {
        GC.KeepAlive(this);
        uint funcRetVal_ = 0;
        IntPtr exc_ = CSWrap.CSNIDTS_DtsObject_getObjectID(Handle, out funcRetVal_);
        if (exc_ != IntPtr.Zero)
          throw DTS_ObjectMapper.createException(exc_);
        return funcRetVal_;
      }
    } // ObjectID
  }
}
