/*
 * Wraps a native collection of configuration records, held as an IntPtr handle, in a managed
 * object. The constructor registers the handle with DTS_ObjectMapper, and Dispose or the finalizer
 * unregisters it. Each lookup and property calls a CSWrap function: a non-zero exception pointer
 * is turned into a thrown exception by DTS_ObjectMapper.createException, and otherwise the
 * returned handle and type become a managed object through DTS_ObjectMapper.createObject. ToList,
 * ToArray and the enumerator are all built on Count and GetItemByIndex.
 */
using System.Collections;
using System.Collections.Generic;

namespace Calrito.Dts
{
  internal class DtsDbConfigurationRecordsImpl : MappedObject, DtsDbConfigurationRecords, MCDDbConfigurationRecords
  {
    #region Constructor/Destructor
    /// <summary>
    /// Registers this instance under the handle in DTS_ObjectMapper; Dispose removes that entry
    /// again.
    /// </summary>
    public DtsDbConfigurationRecordsImpl(System.IntPtr handle)
    {
      Handle = handle;
      DTS_ObjectMapper.registerObject(Handle, this);
    }

    public void Dispose()
    {
      Dispose(true);
      System.GC.SuppressFinalize(this);
    }

    /// <summary>
    /// The disposing flag is not read, so explicit disposal and finalization do the same work;
    /// zeroing Handle makes a second call do nothing.
    /// </summary>
    protected virtual void Dispose(bool disposing)
    {
      if(Handle != System.IntPtr.Zero)
      {
        DTS_ObjectMapper.unregisterObject(Handle);
        Handle = System.IntPtr.Zero;
      }
    }

    ~DtsDbConfigurationRecordsImpl()
    {
      Dispose(false);
    }
    #endregion

    #region MappedObject
    public System.IntPtr Handle
    {
      get { return m_dtsHandle; }
      set { m_dtsHandle = value; }
    }
    protected System.IntPtr m_dtsHandle = System.IntPtr.Zero;
    #endregion

    #region MCDDbConfigurationRecords
    /// <summary>
    /// The ID's native handle is obtained by casting it with as to MappedObject and passing it to
    /// DTS_ObjectMapper.getHandle. The as cast on the result yields null if the created object is
    /// not a DtsDbConfigurationRecord.
    /// </summary>
    public MCDDbConfigurationRecord GetItemByConfigurationID(MCDValue configurationID)
    {
      System.GC.KeepAlive(this);
      ObjectInfo_Struct dtsReturnValue = new ObjectInfo_Struct();

      System.IntPtr exception = CSWrap.CSNIDTS_DtsDbConfigurationRecords_getItemByConfigurationID(Handle, DTS_ObjectMapper.getHandle(configurationID as MappedObject), out dtsReturnValue );

      if (exception != System.IntPtr.Zero)
      {
        throw DTS_ObjectMapper.createException(exception);
      }
      return DTS_ObjectMapper.createObject(dtsReturnValue.m_handle, dtsReturnValue.m_type) as DtsDbConfigurationRecord;
    }
    /// <summary>
    /// The index is passed straight to the native call with no range check here.
    /// </summary>
    public MCDDbConfigurationRecord GetItemByIndex(System.UInt32 index)
    {
      System.GC.KeepAlive(this);
      ObjectInfo_Struct dtsReturnValue = new ObjectInfo_Struct();

      System.IntPtr exception = CSWrap.CSNIDTS_DtsDbConfigurationRecords_getItemByIndex(Handle, index, out dtsReturnValue );

      if (exception != System.IntPtr.Zero)
      {
        throw DTS_ObjectMapper.createException(exception);
      }
      return DTS_ObjectMapper.createObject(dtsReturnValue.m_handle, dtsReturnValue.m_type) as DtsDbConfigurationRecord;
    }
    public MCDDbConfigurationRecord GetItemByName(System.String name)
    {
      System.GC.KeepAlive(this);
      ObjectInfo_Struct dtsReturnValue = new ObjectInfo_Struct();

      System.IntPtr exception = CSWrap.CSNIDTS_DtsDbConfigurationRecords_getItemByName(Handle, name, out dtsReturnValue );

      if (exception != System.IntPtr.Zero)
      {
        throw DTS_ObjectMapper.createException(exception);
      }
      return DTS_ObjectMapper.createObject(dtsReturnValue.m_handle, dtsReturnValue.m_type) as DtsDbConfigurationRecord;
    }
    #endregion

    #region MCDNamedCollection
    /// <summary>
    /// Uses the shared named-collection native call; StringArray_Struct.ToStringArray converts the
    /// result into a managed array.
    /// </summary>
    public System.String[] Names
    {
      get 
      {
        System.GC.KeepAlive(this);
        StringArray_Struct names = new StringArray_Struct();

        System.IntPtr exception = CSWrap.CSNIDTS_DtsNamedCollection_getNames(Handle, out names);

        if (exception != System.IntPtr.Zero){ throw DTS_ObjectMapper.createException(exception); }
        return names.ToStringArray();
      }
    }
    #endregion

    #region MCDCollection
    /// <summary>
    /// Each read is a new native call, so loops that test Count query the native side on every
    /// pass.
    /// </summary>
    public uint Count
    {
      get 
      {
        System.GC.KeepAlive(this);
        System.UInt32 count;

        System.IntPtr exception = CSWrap.CSNIDTS_DtsCollection_getCount(Handle, out count);

        if (exception != System.IntPtr.Zero){ throw DTS_ObjectMapper.createException(exception); }
        return count;
      }
    }
    /// <summary>
    /// The result is cast to DtsObject rather than to the record type, so this can return any
    /// mapped object.
    /// </summary>
    public MCDObject GetObjectItemByIndex(uint index)
    {
      System.GC.KeepAlive(this);
      ObjectInfo_Struct dtsReturnValue = new ObjectInfo_Struct();

      System.IntPtr exception = CSWrap.CSNIDTS_DtsCollection_getObjectItemByIndex(Handle, index, out dtsReturnValue);

      if (exception != System.IntPtr.Zero){ throw DTS_ObjectMapper.createException(exception); }
      return DTS_ObjectMapper.createObject(dtsReturnValue.m_handle, dtsReturnValue.m_type) as DtsObject;
    }
    #endregion

    #region MCDObject
    public MCDObjectType ObjectType
    {
      get 
      {
        System.GC.KeepAlive(this);
        MCDObjectType objectType;

        System.IntPtr exception = CSWrap.CSNIDTS_DtsObject_getObjectType(Handle, out objectType);

        if (exception != System.IntPtr.Zero){ throw DTS_ObjectMapper.createException(exception); }
        return objectType;
      }
    }
    public uint ObjectID
    {
      get 
      {
        System.GC.KeepAlive(this);
        System.UInt32 objectID;

        System.IntPtr exception = CSWrap.CSNIDTS_DtsObject_getObjectID(Handle, out objectID);

        if (exception != System.IntPtr.Zero){ throw DTS_ObjectMapper.createException(exception); }
        return objectID;
      }
    }
    #endregion

    /// <summary>
    /// Fetches the items by index from 0 to Count - 1, so an empty collection gives an empty list.
    /// A native error partway through throws, and the partial list is lost.
    /// </summary>
    public List<MCDDbConfigurationRecord> ToList()
    {
      List<MCDDbConfigurationRecord> list = new List<MCDDbConfigurationRecord>();
      for (uint i = 0; i < Count; i++)
      {
        list.Add(GetItemByIndex(i));
      }
      return list;
    }
    /// <summary>
    /// The array is sized from one read of Count, and Count is then read again on each loop test.
    /// </summary>
    public MCDDbConfigurationRecord[] ToArray()
    {
      MCDDbConfigurationRecord[] array = new MCDDbConfigurationRecord[Count];
      for (uint i = 0; i < Count; i++)
      {
        array[i] = GetItemByIndex(i);
      }
      return array;
    }

    #region IEnumerable Members
    public IEnumerator GetEnumerator()
    {
      return new DtsDbConfigurationRecordsEnumerator(this);
    }
    /// <summary>
    /// The index starts at -1, so MoveNext must run before Current. Current fetches the item from
    /// the native collection on every read and does not cache it.
    /// </summary>
    private class DtsDbConfigurationRecordsEnumerator : IEnumerator
    {
      private DtsDbConfigurationRecordsImpl m_classList;
      private int m_index;

      public DtsDbConfigurationRecordsEnumerator(DtsDbConfigurationRecordsImpl classList)
      {
        m_classList = classList;
        m_index = -1;
      }
      public void Reset()
      {
        m_index = -1;
      }
      public object Current
      {
        get { return m_classList.GetItemByIndex((uint)m_index); }
      }
      /// <summary>
      /// The index is incremented first, then compared with Count widened to long. With Count 2,
      /// the calls return true at 0 and 1 and false at 2.
      /// </summary>
      public bool MoveNext()
      {
        m_index++;
        if (m_index >= (long)m_classList.Count)
          return false;
        return true;
      }
    }
    #endregion    
  }
}
