/*
 * Wraps a native collection of interface link information objects, held by an IntPtr handle, and
 * offers a count, lookup by index, and list, array and enumerator views over it. Each member calls
 * a CSWrap function on the stored handle. When that call returns a non-zero pointer,
 * DTS_ObjectMapper turns it into an exception that is thrown. Otherwise any returned native handle
 * is turned into a managed object by the same mapper. The constructor registers this wrapper with
 * the mapper, and disposal removes that registration.
 */
using System;
using System.Collections.Generic;

namespace Calrito.Dts
{
  internal class DtsInterfaceLinkInformationsImpl : MappedObject, DtsInterfaceLinkInformations
  {
    /// <summary>
    /// native object handle
    /// </summary>
    protected IntPtr m_dtsHandle = IntPtr.Zero;
    public DtsInterfaceLinkInformationsImpl(IntPtr handle)
    {
      Handle = handle;
      // Registers this wrapper in DTS_ObjectMapper under its handle; Dispose(bool) removes the
      // same entry.
      DTS_ObjectMapper.registerObject(Handle, this);
    }

    /// <summary>
    /// implementation of IDisposable
    /// </summary>
    public void Dispose    ()
    {
      Dispose(true);
      // The registration is already gone at this point, so the finalizer would only repeat a check
      // that does nothing.
      GC.SuppressFinalize(this);
    }

    /// <summary>
    /// implementing dispose pattern
    /// </summary>
    protected virtual void Dispose(bool disposing)
    {
      // Zeroing the handle makes repeated calls harmless: a second Dispose, or the finalizer after
      // it, finds Zero and skips unregistering. The disposing flag is not read, so both paths do
      // the same work. Nothing here calls CSWrap.
      if (Handle != IntPtr.Zero)
      {
        DTS_ObjectMapper.unregisterObject(Handle);
        Handle = IntPtr.Zero;
      }
    }

    /// <summary>
    /// Finalizer
    /// </summary>
    ~DtsInterfaceLinkInformationsImpl()
    {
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

    /// <summary>
    /// Reads one element live from the native collection; nothing is cached, so two calls with the
    /// same index each cross into native code.
    /// </summary>
    public DtsInterfaceLinkInformation GetItemByIndex    (
      uint index
    )
    {
      GC.KeepAlive(this);
      ObjectInfo_Struct funcRetVal_ = new ObjectInfo_Struct();
      IntPtr exc_ = CSWrap.CSNIDTS_DtsInterfaceLinkInformations_getItemByIndex(Handle, index, out funcRetVal_);
      // A non-zero result is a native exception pointer, so funcRetVal_ is not used on that path.
      if (exc_ != IntPtr.Zero)
        throw DTS_ObjectMapper.createException(exc_);
      // The struct carries a handle plus a type tag. The mapper builds a wrapper from them, and
      // `as` yields null if that wrapper is not a DtsInterfaceLinkInformation.
      return DTS_ObjectMapper.createObject(funcRetVal_.m_handle, funcRetVal_.m_type) as DtsInterfaceLinkInformation;
    } // GetItemByIndex

    public uint Count      
    {
      get 
      {
        GC.KeepAlive(this);
        uint funcRetVal_ = 0;
        // Count comes from the generic collection entry point, not from one specific to link
        // information.
        IntPtr exc_ = CSWrap.CSNIDTS_DtsCollection_getCount(Handle, out funcRetVal_);
        if (exc_ != IntPtr.Zero)
          throw DTS_ObjectMapper.createException(exc_);
        return funcRetVal_;
      }
    } // Count

    public MCDObject GetObjectItemByIndex    (
      uint index
    )
    {
      GC.KeepAlive(this);
      ObjectInfo_Struct funcRetVal_ = new ObjectInfo_Struct();
      IntPtr exc_ = CSWrap.CSNIDTS_DtsCollection_getObjectItemByIndex(Handle, index, out funcRetVal_);
      if (exc_ != IntPtr.Zero)
        throw DTS_ObjectMapper.createException(exc_);
      // Unlike GetItemByIndex, the result is only cast to DtsObject, so any element type passes as
      // long as it is a DtsObject.
      return DTS_ObjectMapper.createObject(funcRetVal_.m_handle, funcRetVal_.m_type) as DtsObject;
    } // GetObjectItemByIndex

    /// <summary>
    /// Uses the generic object entry point on the same handle, as ObjectID does.
    /// </summary>
    public MCDObjectType ObjectType      
    {
      get 
      {
        GC.KeepAlive(this);
        MCDObjectType funcRetVal_ = new MCDObjectType();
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

    /// <summary>
    /// Returns answer as list
    /// </summary>
    public List<DtsInterfaceLinkInformation> ToList()
    {
      List<DtsInterfaceLinkInformation> result = new List<DtsInterfaceLinkInformation>();
      // Count is read again on every pass, so a list of n items makes n + 1 count calls and n item
      // calls into native code.
      for(uint i = 0; i < Count; ++i)
      {
        result.Add(this.GetItemByIndex(i));
      }
      return result;
    }

    /// <summary>
    /// Returns answer as array
    /// </summary>
    public DtsInterfaceLinkInformation[] ToArray()
    {
      // The array length is fixed from one read of Count, while the loop condition reads Count
      // again on each pass.
      DtsInterfaceLinkInformation[] result = new DtsInterfaceLinkInformation[Count];
      for(uint i = 0; i < Count; ++i)
      {
        result[i] = this.GetItemByIndex(i);
      }
      return result;
    }

    /// <summary>
    /// Returns enumerator
    /// </summary>
    public System.Collections.IEnumerator GetEnumerator()
    {
      // Each call returns a new enumerator starting before the first element, so separate
      // enumerations don't share a position.
      return new DtsInterfaceLinkInformationsEnumerator(this);
    }
    private class DtsInterfaceLinkInformationsEnumerator : System.Collections.IEnumerator
    {
      /// <summary>
      /// constructor
      /// </summary>
      public DtsInterfaceLinkInformationsEnumerator(DtsInterfaceLinkInformationsImpl classList)
      {
        m_classList = classList;
        // -1 means "before the first element"; MoveNext must be called before Current.
        m_index = -1;
      }

      /// <summary>
      /// reset this enumerator
      /// </summary>
      public void Reset()
      {
        m_index = -1;
      }

      public object Current
      {
        get
        {
           // Fetches the element on every read, so reading Current twice makes two native calls.
           return m_classList.GetItemByIndex((uint)m_index);
      }
      }

      public bool MoveNext()
      {
        ++m_index;
        // With Count = 3, successive calls move m_index to 0, 1 and 2 and return true, then to 3
        // and return false. With Count = 0, the first call already returns false, so an empty
        // collection yields nothing.
        if(m_index >= (long)m_classList.Count)
        {
          return false;
        }
        return true;
      }

      private DtsInterfaceLinkInformationsImpl m_classList;
      private int m_index;
    }
  }
}
