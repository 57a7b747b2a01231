using System;
using System.Collections;
using System.Collections.Generic;
namespace Calrito.Dts
{
/// <summary>
/// Managed view of a native access-key list; every member reads live state from the native object
/// through the handle, so nothing is cached here.
/// </summary>
internal class DtsAccessKeysImpl:MappedObject, DtsAccessKeys
{
    // handle to corresponding "C" implementation
    protected IntPtr m_dtsHandle = IntPtr.Zero;

    public  DtsAccessKeysImpl( IntPtr handle )
    {
        Handle = handle;// for using the setter!
        // The mapper keys this wrapper by its handle; Dispose undoes this registration.
        DTS_ObjectMapper.registerObject( Handle, this );
    }

    #region Interface System.IDisposable

    /// <summary>
    /// Releases all unmanaged resources used by <see cref="Calrito.Dts.DtsAccessKeysImpl"/> object to its initial state. 
    /// Resets the <see cref="Calrito.Dts.DtsAccessKeysImpl.m_dtsHandle"/>.
    /// Uses the <see cref="Calrito.Dts.DTS_ObjectMapper"/> class for resetting. 
    /// </summary>
    public void Dispose()
    {
        Dispose(true);

        GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Releases all unmanaged resources used by <see cref="Calrito.Dts.DtsAccessKeysImpl"/> object to its initial state.
    /// </summary>
    /// <param name="disposing">True when called from Dispose, false when called from the finalizer.</param>
    protected virtual void Dispose(bool disposing)
    {
        // Resets the handle if valid handle exists.
        if (Handle != IntPtr.Zero)
        {
            // Unregister while the handle still holds the key, then clear it; the zero check makes
            // a second Dispose call do nothing.
            DTS_ObjectMapper.unregisterObject(Handle);

            Handle = IntPtr.Zero;
        }
    }

    /// <summary>
    /// Frees the resources allocated by <see cref="Calrito.Dts.DtsAccessKeysImpl"/>.
    /// </summary>
    ~DtsAccessKeysImpl()
    {
        // The disposing flag is ignored, so the finalizer does the same unregistering as Dispose.
        Dispose(false);
    }

    #endregion Interface System.IDisposable

    #region Properties MappedObject

    /// <summary>
    /// Gets or sets the handle that references a corresponding "C" implementation.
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

    #endregion Methods MappedObject

    #region Methods DtsAccessKeys

    /// <summary>
    /// Get item by key
    /// </summary>
    /// <param name="index">id in access key dictionary, or name, or id in access key definition array</param>
    /// <exception cref="MCDParameterizationException">
    /// Thrown when invalid key or no item found
    /// </exception>
    /// <exception cref="MCDProgramViolationException">
    /// Thrown on unallowed method call sequence
    /// </exception>
    /// <exception cref="MCDSystemException">
    /// Thrown when system resources missing
    /// </exception>
    public MCDAccessKey GetItemByIndex(UInt32 index)
    {
        GC.KeepAlive(this);

        ObjectInfo_Struct result = new ObjectInfo_Struct();

        // A non-zero return is a native error object and becomes a typed exception; result is only
        // read when it is zero.
        IntPtr err = CSWrap.CSNIDTS_DtsAccessKeys_getItemByIndex(Handle, index, out result);

        if (err != IntPtr.Zero)
        {
            throw DTS_ObjectMapper.createException(err);
        }
        else
        {
            // The "as" cast yields null if the mapped object is not a DtsAccessKey.
            return DTS_ObjectMapper.createObject(result.m_handle, result.m_type) as DtsAccessKey;
        } 
    }
    #endregion Methods DtsAccessKeys

    #region Methods DtsCollection
    /// <summary>
    /// Returns number of items
    /// </summary>
    /// <exception cref="MCDParameterizationException">
    /// Thrown when invalid parameter values or no (valid) database refrence
    /// </exception>
    /// <exception cref="MCDProgramViolationException">
    /// Thrown on unallowed method call sequence
    /// </exception>
    /// <exception cref="MCDSystemException">
    /// Thrown when system resources missing
    /// </exception>
	public UInt32 Count
    {
      get
      {
        GC.KeepAlive(this);

        UInt32 result =0;

        // Asked of the native side on every read, so loops that test Count make one native call
        // per pass.
        IntPtr err = CSWrap.CSNIDTS_DtsCollection_getCount(Handle, out result);

        if (err != IntPtr.Zero)
        {
          throw DTS_ObjectMapper.createException(err);
        }
        return result;
      }
    }

    /// <summary>
    /// Get item by index
    /// Valid indexes are 0..Count-1
    /// </summary>
    /// <param name="index"></param>
    /// <exception cref="MCDParameterizationException">
    /// Thrown when invalid parameter values or no (valid) database refrence
    /// </exception>
    /// <exception cref="MCDProgramViolationException">
    /// Thrown on unallowed method call sequence
    /// </exception>
    /// <exception cref="MCDSystemException">
    /// Thrown when system resources missing
    /// </exception>
	public MCDObject GetObjectItemByIndex(UInt32 index)
    {
        GC.KeepAlive(this);

        ObjectInfo_Struct result = new ObjectInfo_Struct();

        IntPtr err = CSWrap.CSNIDTS_DtsCollection_getObjectItemByIndex(Handle, index, out result);

        if (err != IntPtr.Zero)
        {
            throw DTS_ObjectMapper.createException(err);
        }
        else
        {
            // Null if the mapped object is not a DtsObject.
            return DTS_ObjectMapper.createObject(result.m_handle, result.m_type) as DtsObject;
        } 
    }
    #endregion Methods DtsCollection

    #region Methods DtsObject

    /// <summary>
    /// The type of MCD object
    /// </summary>
    /// <exception cref="MCDSystemException">Can't call DLL </exception>
    public MCDObjectType ObjectType
    {
      get
      {
        GC.KeepAlive(this);

        MCDObjectType result =new MCDObjectType ();

        IntPtr err = CSWrap.CSNIDTS_DtsObject_getObjectType(Handle, out result);

        if (err != IntPtr.Zero)
        {
          throw DTS_ObjectMapper.createException(err);
        }
        return result;
      }
    }

    /// <summary>
    /// Unique ID of MCD object
    /// </summary>
    /// <exception cref="MCDParameterizationException">
    /// Thrown when invalid parameter values or no (valid) database refrence
    /// </exception>
    /// <exception cref="MCDProgramViolationException">
    /// Thrown on unallowed method call sequence
    /// </exception>
    /// <exception cref="MCDSystemException">Thrown when system resources missing</exception>
	public UInt32 ObjectID
    {
      get
      {
        GC.KeepAlive(this);

        UInt32 result =0;

        IntPtr err = CSWrap.CSNIDTS_DtsObject_getObjectID(Handle, out result);

        if (err != IntPtr.Zero)
        {
          throw DTS_ObjectMapper.createException(err);
        }
        return result;
      }
    }
    #endregion Methods DtsObject

    #region Extension Methods

    public List<MCDAccessKey> ToList()
    {
        List<MCDAccessKey> list = new List<MCDAccessKey>();

        // Count is re-read on each pass; an empty collection gives an empty list.
        for (uint c = 0; c < Count; c++)
        {
            list.Add(this.GetItemByIndex(c));
        }

        return list;
    }

    public MCDAccessKey[] ToArray()
    {
        // The array length is fixed by this single Count read, while the loop bound re-reads it.
        MCDAccessKey[] list = new MCDAccessKey[this.Count];

        for (uint c = 0; c < Count; c++)
        {
            list[c] = this.GetItemByIndex(c);
        }

        return list;
    }

    #endregion Extension Methods
    #region Custom Enumerator
    /// <summary>
    /// Fetches each item from the native side on every Current read rather than taking a snapshot.
    /// </summary>
    private class DtsAccessKeysEnumerator : IEnumerator
    {
        DtsAccessKeysImpl m_classList;

        int m_index;

        public DtsAccessKeysEnumerator(DtsAccessKeysImpl classList)
        {
            m_classList = classList;
            // -1 means before the first element; MoveNext increments before it checks, so its
            // first call lands on index 0.
            m_index = -1;
        }

      public void Reset()
      {
        m_index = -1;
      }

      public object Current
        {
            // Before the first MoveNext or after Reset, the index -1 casts to 4294967295, which
            // lies outside 0..Count-1 for any UInt32 Count.
            get { return m_classList.GetItemByIndex((uint)m_index); }
        }

      public bool MoveNext()
      {
        m_index++;

        // The int index and the UInt32 count are compared as long values, so -1 never wraps. Past
        // the end every call keeps returning false.
        if (m_index >= m_classList.Count)
            return false;

        return true;
      }
    }
    public IEnumerator GetEnumerator()
    {
        return new  DtsAccessKeysEnumerator(this);
    }
    #endregion Custom Enumerator
}
}
