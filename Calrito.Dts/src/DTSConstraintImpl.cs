/*
 * Wraps a native constraint object that is reached through an IntPtr handle. The constructor
 * registers the handle with DTS_ObjectMapper, and Dispose or the finalizer unregisters it and sets
 * it back to zero. Every property passes the handle to a CSWrap call, turns a nonzero result into
 * a thrown exception through the mapper, and otherwise returns the out value. Object-valued
 * results are built by the mapper from the returned handle and type.
 */
using System;

namespace Calrito.Dts
{
  
  internal class DtsConstraintImpl : MappedObject, DtsConstraint
  {

    protected IntPtr m_dtsHandle = IntPtr.Zero;

    public DtsConstraintImpl(IntPtr handle)
    {
      Handle = handle;
      // Pairs the handle with this wrapper in the mapper until Dispose removes it.
      DTS_ObjectMapper.registerObject(Handle, this);
    }

    public void Dispose()
    {
      Dispose(true);
      // After an explicit Dispose the finalizer is skipped, so cleanup is not repeated.
      GC.SuppressFinalize(this);
    }

    protected virtual void Dispose(bool disposing)
    {
      // The zero check turns a second Dispose call into a no-op, because the handle was zeroed on
      // the first call.
      if (Handle != IntPtr.Zero)
      {
        DTS_ObjectMapper.unregisterObject(Handle);
        Handle = IntPtr.Zero;
      }
    }

    ~DtsConstraintImpl()
    {
      Dispose(false);
    }

    public IntPtr Handle
    {
      get
      {
        return m_dtsHandle;
      }

      set
      {
        this.m_dtsHandle = value;
      }
    }

    public MCDInterval Interval
    {
      get
      {
        GC.KeepAlive(this);
        ObjectInfo_Struct t_objInfo = new ObjectInfo_Struct();
        IntPtr t_hResult = CSWrap.CSNIDTS_DtsConstraint_getInterval(Handle, out t_objInfo);
        // A nonzero return is an error handle, not a success code.
        if (t_hResult != IntPtr.Zero)
        {
          throw (DTS_ObjectMapper.createException(t_hResult));
        }
        // The as cast yields null if the mapper builds an object that is not a DtsInterval.
        return DTS_ObjectMapper.createObject(t_objInfo.m_handle, t_objInfo.m_type) as DtsInterval;
      }
    }

    public MCDScaleConstraints ScaleConstraints
    {
      get
      {
        GC.KeepAlive(this);
        ObjectInfo_Struct t_objInfo = new ObjectInfo_Struct();
        IntPtr t_hResult = CSWrap.CSNIDTS_DtsConstraint_getScaleConstraints(Handle, out t_objInfo);
        if (t_hResult != IntPtr.Zero)
        {
          throw (DTS_ObjectMapper.createException(t_hResult));
        }
        return DTS_ObjectMapper.createObject(t_objInfo.m_handle, t_objInfo.m_type) as DtsScaleConstraints;
      }
    }

    public bool IsComputed
    {
      get
      {
        GC.KeepAlive(this);
        bool t_ResValue;
        IntPtr t_hResult = CSWrap.CSNIDTS_DtsConstraint_isComputed(Handle, out t_ResValue);
        if (t_hResult != IntPtr.Zero)
        {
          throw (DTS_ObjectMapper.createException(t_hResult));
        }
        return t_ResValue;
      }
    }

    public MCDObjectType ObjectType
    {
      get
      {
        GC.KeepAlive(this);
        MCDObjectType t_ResValue;
        IntPtr t_hResult = CSWrap.CSNIDTS_DtsObject_getObjectType(Handle, out t_ResValue);
        if (t_hResult != IntPtr.Zero)
        {
          throw (DTS_ObjectMapper.createException(t_hResult));
        }
        return t_ResValue;
      }
    }

    public uint ObjectID
    {
      get
      {
        GC.KeepAlive(this);
        uint t_ResValue;
        IntPtr t_hResult;
        t_hResult = CSWrap.CSNIDTS_DtsObject_getObjectID(Handle, out t_ResValue);
        if (t_hResult != IntPtr.Zero)
        {
          throw (DTS_ObjectMapper.createException(t_hResult));
        }
        return t_ResValue;
      }
    }
  }
}
