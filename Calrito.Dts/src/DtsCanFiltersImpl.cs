using System;
using System.Collections;
using System.Collections.Generic;
namespace Calrito.Dts
{
/// <summary>
/// Managed view of the native named CAN filter collection; filters are reached by index or name,
/// created by name and removed, and all state is read live through the handle.
/// </summary>
internal class DtsCanFiltersImpl:MappedObject, DtsCanFilters
{
    // handle to corresponding "C" implementation
    protected IntPtr m_dtsHandle = IntPtr.Zero;

    public  DtsCanFiltersImpl( IntPtr handle )
    {
        Handle = handle;// for using the setter!
        // The mapper keys this wrapper by its handle; Dispose removes the registration.
        DTS_ObjectMapper.registerObject( Handle, this );
    }

    #region Interface System.IDisposable

    /// <summary>
    /// Releases all unmanaged resources used by <see cref="Calrito.Dts.DtsCanFiltersImpl"/> object to its initial state. 
    /// Resets the <see cref="Calrito.Dts.DtsCanFiltersImpl.m_dtsHandle"/>.
    /// Uses the <see cref="Calrito.Dts.DTS_ObjectMapper"/> class for resetting. 
    /// </summary>
    public void Dispose()
    {
        Dispose(true);

        GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Releases all unmanaged resources used by <see cref="Calrito.Dts.DtsCanFiltersImpl"/> object to its initial state.
    /// </summary>
    /// <param name="disposing">True when called from Dispose, false when called from the finalizer.</param>
    protected virtual void Dispose(bool disposing)
    {
        // Resets the handle if valid handle exists.
        if (Handle != IntPtr.Zero)
        {
            // Unregister while the handle is still set, then zero it; repeated Dispose calls then
            // do nothing.
            DTS_ObjectMapper.unregisterObject(Handle);

            Handle = IntPtr.Zero;
        }
    }

    /// <summary>
    /// Frees the resources allocated by <see cref="Calrito.Dts.DtsCanFiltersImpl"/>.
    /// </summary>
    ~DtsCanFiltersImpl()
    {
        // The disposing flag is ignored, so the finalizer does the same cleanup as Dispose.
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

    #region Methods DtsCanFilters

    /// <summary>
    /// Get item by key
    /// </summary>
    /// <param name="index">id in filter dictionary, or name, or id in filter definition array</param>
    /// <exception cref="MCDParameterizationException">Thrown when invalid key or no item found</exception>
    /// <exception cref="MCDProgramViolationException">Thrown on unallowed method call sequence</exception>
    /// <exception cref="MCDSystemException">Thrown when system resources missing</exception>
    public DtsCanFilter GetItemByIndex(UInt32 index)
    {
        GC.KeepAlive(this);

        ObjectInfo_Struct result = new ObjectInfo_Struct();

        // A non-zero err is a native error object and becomes a typed exception; result is only
        // read on success.
        IntPtr err = CSWrap.CSNIDTS_DtsCanFilters_getItemByIndex(Handle, index, out result);

        if (err != IntPtr.Zero)
        {
            throw DTS_ObjectMapper.createException(err);
        }
        else
        {
            // Null if the mapped object is not a DtsCanFilter.
            return DTS_ObjectMapper.createObject(result.m_handle, result.m_type) as DtsCanFilter;
        } 
    }

    /// <summary>
    /// Get item by key
    /// </summary>
    /// <param name="name">id in filter dictionary, or name, or id in filter definition array</param>
    /// <exception cref="MCDParameterizationException">Thrown when invalid key or no item found</exception>
    /// <exception cref="MCDProgramViolationException">Thrown on unallowed method call sequence</exception>
    /// <exception cref="MCDSystemException">Thrown when system resources missing</exception>
    public DtsCanFilter GetItemByName(string name)
    {
        GC.KeepAlive(this);

        ObjectInfo_Struct result = new ObjectInfo_Struct();

        // The name is passed to the native lookup exactly as given; this wrapper does no null
        // check or trimming.
        IntPtr err = CSWrap.CSNIDTS_DtsCanFilters_getItemByName(Handle, name, out result);

        if (err != IntPtr.Zero)
        {
            throw DTS_ObjectMapper.createException(err);
        }
        else
        {
            // Null if the mapped object is not a DtsCanFilter.
            return DTS_ObjectMapper.createObject(result.m_handle, result.m_type) as DtsCanFilter;
        } 
    }

    /// <summary>
    /// Create a new object within the databse
    /// </summary>
    /// <param name="name"></param>
    /// <exception cref="MCDParameterizationException">
    /// Thrown when invalid parameter values or no (valid) database refrence
    /// </exception>
    /// <exception cref="MCDProgramViolationException">
    /// Thrown on unallowed method call sequence
    /// </exception>
    /// <exception cref="MCDSystemException">Thrown when system resources missing</exception>
    public DtsCanFilter CreateItem(string name)
    {
        GC.KeepAlive(this);

        ObjectInfo_Struct result = new ObjectInfo_Struct();

        // The filter is created natively before its wrapper exists; a null from the cast below
        // leaves the new filter in place.
        IntPtr err = CSWrap.CSNIDTS_DtsCanFilters_createItem(Handle, name, out result);

        if (err != IntPtr.Zero)
        {
            throw DTS_ObjectMapper.createException(err);
        }
        else
        {
            return DTS_ObjectMapper.createObject(result.m_handle, result.m_type) as DtsCanFilter;
        } 
    }

    /// <summary>
    /// Remove item from list and delete item from database
    /// </summary>
    /// <param name="item"></param>
    /// <exception cref="MCDParameterizationException">
    /// Thrown when invalid parameter values or no (valid) database refrence
    /// </exception>
    /// <exception cref="MCDProgramViolationException">
    /// Thrown on unallowed method call sequence
    /// </exception>
    /// <exception cref="MCDSystemException">Thrown when system resources missing</exception>
    public void RemoveItem(DtsCanFilter item)
    {
        GC.KeepAlive(this);

        // The filter is identified only by the handle of its wrapper, so an argument that is not a
        // MappedObject becomes null before the lookup. The removed filter's wrapper is not
        // disposed or unregistered here.
        IntPtr err = CSWrap.CSNIDTS_DtsCanFilters_removeItem(Handle, DTS_ObjectMapper.getHandle(item as MappedObject));

        if (err != IntPtr.Zero)
        {
            throw DTS_ObjectMapper.createException(err);
        }
    }
    #endregion Methods DtsCanFilters

    #region Methods DtsNamedCollection

    /// <summary>
    /// Get the names of the (bus) sub-elements in order as they appear in 
    /// the database. The 1st name corresponds to the element with index '0',
    /// 2nd name to element of index '1' and so on.
    /// </summary>
    /// <exception cref="MCDParameterizationException">
    /// Thrown when invalid parameter values or no (valid) database refrence
    /// </exception>
    /// <exception cref="MCDProgramViolationException">
    /// Thrown on unallowed method call sequence
    /// </exception>
    /// <exception cref="MCDSystemException">Thrown when system resources missing</exception>
    public String[] Names
    {
      get
      {
        GC.KeepAlive(this);

        StringArray_Struct result = new StringArray_Struct();

        // Names are fetched again on every read. The name at position i belongs to the item
        // returned by GetItemByIndex(i).
        IntPtr err = CSWrap.CSNIDTS_DtsNamedCollection_getNames(Handle, out result);

        if (err != IntPtr.Zero)
        {
          throw DTS_ObjectMapper.createException(err);
        }
        return result.ToStringArray();
      }
    }
    #endregion Methods DtsNamedCollection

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

        // One native call per read; ToList, ToArray and MoveNext call this on every pass.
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

    public List<DtsCanFilter> ToList()
    {
        List<DtsCanFilter> list = new List<DtsCanFilter>();

        // Count is re-read on each pass; an empty collection gives an empty list.
        for (uint c = 0; c < Count; c++)
        {
            list.Add(this.GetItemByIndex(c));
        }

        return list;
    }

    public DtsCanFilter[] ToArray()
    {
        // The length is fixed by this single Count read, while the loop bound re-reads Count.
        DtsCanFilter[] list = new DtsCanFilter[this.Count];

        for (uint c = 0; c < Count; c++)
        {
            list[c] = this.GetItemByIndex(c);
        }

        return list;
    }

    #endregion Extension Methods
    #region Custom Enumerator
    /// <summary>
    /// Fetches each filter from the native side on every Current read, so iteration follows the
    /// live collection rather than a snapshot.
    /// </summary>
    private class DtsCanFiltersEnumerator : IEnumerator
    {
        DtsCanFiltersImpl m_classList;

        int m_index;

        public DtsCanFiltersEnumerator(DtsCanFiltersImpl classList)
        {
            m_classList = classList;
            // Starts before the first element; MoveNext increments first, so its first call lands
            // on index 0.
            m_index = -1;
        }

      public void Reset()
      {
        m_index = -1;
      }

      public object Current
        {
            // Before any MoveNext or after Reset, the index -1 casts to 4294967295, which is
            // outside 0..Count-1.
            get { return m_classList.GetItemByIndex((uint)m_index); }
        }

      public bool MoveNext()
      {
        m_index++;

        // The int index and the UInt32 count are compared as long values. An empty collection
        // makes the first call return false, and past the end it keeps returning false.
        if (m_index >= m_classList.Count)
            return false;

        return true;
      }
    }
    public IEnumerator GetEnumerator()
    {
        return new  DtsCanFiltersEnumerator(this);
    }
    #endregion Custom Enumerator
}
}
