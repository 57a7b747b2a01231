using System;
using System.Collections;
using System.Collections.Generic;
namespace Calrito.Dts
{
/// <summary>
/// Managed view of the native CAN filter entry list; entries can be created and removed, and every
/// member reads live state through the handle.
/// </summary>
internal class DtsCanFilterEntriesImpl:MappedObject, DtsCanFilterEntries
{
    // handle to corresponding "C" implementation
    protected IntPtr m_dtsHandle = IntPtr.Zero;

    public  DtsCanFilterEntriesImpl( IntPtr handle )
    {
        Handle = handle;// for using the setter!
        // The mapper keys this wrapper by its handle; Dispose removes the registration again.
        DTS_ObjectMapper.registerObject( Handle, this );
    }

    #region Interface System.IDisposable

    /// <summary>
    /// Releases all unmanaged resources used by <see cref="Calrito.Dts.DtsCanFilterEntriesImpl"/> object to its initial state. 
    /// Resets the <see cref="Calrito.Dts.DtsCanFilterEntriesImpl.m_dtsHandle"/>.
    /// Uses the <see cref="Calrito.Dts.DTS_ObjectMapper"/> class for resetting. 
    /// </summary>
    public void Dispose()
    {
        Dispose(true);

        GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Releases all unmanaged resources used by <see cref="Calrito.Dts.DtsCanFilterEntriesImpl"/> object to its initial state.
    /// </summary>
    /// <param name="disposing">True when called from Dispose, false when called from the finalizer.</param>
    protected virtual void Dispose(bool disposing)
    {
        // Resets the handle if valid handle exists.
        if (Handle != IntPtr.Zero)
        {
            // Unregister while the handle is still set, then zero it; the zero check makes
            // repeated Dispose calls do nothing.
            DTS_ObjectMapper.unregisterObject(Handle);

            Handle = IntPtr.Zero;
        }
    }

    /// <summary>
    /// Frees the resources allocated by <see cref="Calrito.Dts.DtsCanFilterEntriesImpl"/>.
    /// </summary>
    ~DtsCanFilterEntriesImpl()
    {
        // Runs the same cleanup as Dispose, since the disposing flag is ignored.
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

    #region Methods DtsCanFilterEntries

    /// <summary>
    /// Get item by key
    /// </summary>
    /// <param name="index">identifier or index</param>
    /// <exception cref="MCDParameterizationException">Thrown when invalid key or no item found</exception>
    /// <exception cref="MCDProgramViolationException">Thrown on unallowed method call sequence</exception>
    /// <exception cref="MCDSystemException">Thrown when system resources missing</exception>
    public DtsCanFilterEntry GetItemByIndex(UInt32 index)
    {
        GC.KeepAlive(this);

        ObjectInfo_Struct result = new ObjectInfo_Struct();

        // A non-zero err is a native error object turned into a typed exception; result is only
        // used on success.
        IntPtr err = CSWrap.CSNIDTS_DtsCanFilterEntries_getItemByIndex(Handle, index, out result);

        if (err != IntPtr.Zero)
        {
            throw DTS_ObjectMapper.createException(err);
        }
        else
        {
            // Null if the mapped object is not a DtsCanFilterEntry.
            return DTS_ObjectMapper.createObject(result.m_handle, result.m_type) as DtsCanFilterEntry;
        } 
    }

    /// <summary>
    /// Create a new object within the databse
    /// </summary>
    /// <exception cref="MCDParameterizationException">
    /// Thrown when invalid parameter values or no (valid) database refrence
    /// </exception>
    /// <exception cref="MCDProgramViolationException">
    /// Thrown on unallowed method call sequence
    /// </exception>
    /// <exception cref="MCDSystemException">Thrown when system resources missing</exception>
    public DtsCanFilterEntry CreateItem()
    {
        GC.KeepAlive(this);

        ObjectInfo_Struct result = new ObjectInfo_Struct();

        // The entry is created on the native side before its wrapper exists; a null from the cast
        // below does not undo the creation.
        IntPtr err = CSWrap.CSNIDTS_DtsCanFilterEntries_createItem(Handle, out result);

        if (err != IntPtr.Zero)
        {
            throw DTS_ObjectMapper.createException(err);
        }
        else
        {
            return DTS_ObjectMapper.createObject(result.m_handle, result.m_type) as DtsCanFilterEntry;
        } 
    }

    /// <summary>
    /// Remove item from list and delete item from database
    /// </summary>
    /// <param name="entry">the can filter entry to remove</param>
    /// <exception cref="MCDParameterizationException">
    /// Thrown when invalid parameter values or no (valid) database refrence
    /// </exception>
    /// <exception cref="MCDProgramViolationException">
    /// Thrown on unallowed method call sequence
    /// </exception>
    /// <exception cref="MCDSystemException">Thrown when system resources missing</exception>
    public void RemoveItem(DtsCanFilterEntry entry)
    {
        GC.KeepAlive(this);

        // The entry is identified only by the handle of its wrapper, so an argument that is not a
        // MappedObject turns into null before the lookup. The entry's wrapper is not disposed or
        // unregistered here.
        IntPtr err = CSWrap.CSNIDTS_DtsCanFilterEntries_removeItem(Handle, DTS_ObjectMapper.getHandle(entry as MappedObject));

        if (err != IntPtr.Zero)
        {
            throw DTS_ObjectMapper.createException(err);
        }
    }
    #endregion Methods DtsCanFilterEntries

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

        // One native call per read; ToList, ToArray and MoveNext all call this on every pass.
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

    public List<DtsCanFilterEntry> ToList()
    {
        List<DtsCanFilterEntry> list = new List<DtsCanFilterEntry>();

        // Count is read on each pass, so the loop bound follows the live list size; an empty list
        // gives an empty result.
        for (uint c = 0; c < Count; c++)
        {
            list.Add(this.GetItemByIndex(c));
        }

        return list;
    }

    public DtsCanFilterEntry[] ToArray()
    {
        // The length is fixed by this one Count read.
        DtsCanFilterEntry[] list = new DtsCanFilterEntry[this.Count];

        for (uint c = 0; c < Count; c++)
        {
            list[c] = this.GetItemByIndex(c);
        }

        return list;
    }

    #endregion Extension Methods
    #region Custom Enumerator
    /// <summary>
    /// Reads each entry from the native side on every Current access, so the order and content
    /// follow the live list rather than a snapshot.
    /// </summary>
    private class DtsCanFilterEntriesEnumerator : IEnumerator
    {
        DtsCanFilterEntriesImpl m_classList;

        int m_index;

        public DtsCanFilterEntriesEnumerator(DtsCanFilterEntriesImpl classList)
        {
            m_classList = classList;
            // Starts before the first element; the first MoveNext moves to index 0.
            m_index = -1;
        }

      public void Reset()
      {
        m_index = -1;
      }

      public object Current
        {
            // Before any MoveNext the index -1 casts to 4294967295, which is outside 0..Count-1.
            get { return m_classList.GetItemByIndex((uint)m_index); }
        }

      public bool MoveNext()
      {
        m_index++;

        // With an empty list the first call returns false; past the end the method keeps returning
        // false.
        if (m_index >= m_classList.Count)
            return false;

        return true;
      }
    }
    public IEnumerator GetEnumerator()
    {
        return new  DtsCanFilterEntriesEnumerator(this);
    }
    #endregion Custom Enumerator
}
}
