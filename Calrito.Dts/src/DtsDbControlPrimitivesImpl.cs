/*
 * Wraps a native collection of control primitives, held as an IntPtr handle, and registers it with
 * DTS_ObjectMapper until Dispose or the finalizer unregisters it. Items can be looked up by index,
 * name or object type. Each lookup forwards the handle to a CSWrap function, throws the exception
 * DTS_ObjectMapper builds from any non-zero exception pointer, and otherwise wraps the returned
 * handle and type through DTS_ObjectMapper.createObject. List, array and enumerator access all go
 * through Count and GetItemByIndex.
 */
using System.Collections;
using System.Collections.Generic;

namespace Calrito.Dts
{
  internal class DtsDbControlPrimitivesImpl : MappedObject, DtsDbControlPrimitives, MCDDbControlPrimitives
  {
    #region Constructor/Destructor
    public DtsDbControlPrimitivesImpl(System.IntPtr handle)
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
    /// Both the explicit and the finalizer path unregister the handle and then zero it; the zero
    /// check keeps repeated calls from unregistering twice.
    /// </summary>
    protected virtual void Dispose(bool disposing)
    {
      if(Handle != System.IntPtr.Zero)
      {
        DTS_ObjectMapper.unregisterObject(Handle);
        Handle = System.IntPtr.Zero;
      }
    }

    ~DtsDbControlPrimitivesImpl()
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

    #region MCDDbControlPrimitives
    /// <summary>
    /// The as cast yields null when the mapped object is not a DtsDbControlPrimitive.
    /// </summary>
    public MCDDbControlPrimitive GetItemByIndex(System.UInt32 index)
    {
      System.GC.KeepAlive(this);
      ObjectInfo_Struct dtsReturnValue = new ObjectInfo_Struct();

      System.IntPtr exception = CSWrap.CSNIDTS_DtsDbControlPrimitives_getItemByIndex(Handle, index, out dtsReturnValue );

      if (exception != System.IntPtr.Zero)
      {
        throw DTS_ObjectMapper.createException(exception);
      }
      return DTS_ObjectMapper.createObject(dtsReturnValue.m_handle, dtsReturnValue.m_type) as DtsDbControlPrimitive;
    }
    public MCDDbControlPrimitive GetItemByName(System.String name)
    {
      System.GC.KeepAlive(this);
      ObjectInfo_Struct dtsReturnValue = new ObjectInfo_Struct();

      System.IntPtr exception = CSWrap.CSNIDTS_DtsDbControlPrimitives_getItemByName(Handle, name, out dtsReturnValue );

      if (exception != System.IntPtr.Zero)
      {
        throw DTS_ObjectMapper.createException(exception);
      }
      return DTS_ObjectMapper.createObject(dtsReturnValue.m_handle, dtsReturnValue.m_type) as DtsDbControlPrimitive;
    }
    /// <summary>
    /// Selects an item by its MCDObjectType, which is passed unchanged to the native lookup; the
    /// result is handled like the index and name lookups.
    /// </summary>
    public MCDDbControlPrimitive GetItemByType(MCDObjectType type)
    {
      System.GC.KeepAlive(this);
      ObjectInfo_Struct dtsReturnValue = new ObjectInfo_Struct();

      System.IntPtr exception = CSWrap.CSNIDTS_DtsDbControlPrimitives_getItemByType(Handle, type, out dtsReturnValue );

      if (exception != System.IntPtr.Zero)
      {
        throw DTS_ObjectMapper.createException(exception);
      }
      return DTS_ObjectMapper.createObject(dtsReturnValue.m_handle, dtsReturnValue.m_type) as DtsDbControlPrimitive;
    }
    #endregion

    #region MCDNamedCollection
    /// <summary>
    /// The names are produced by the native named-collection call and copied out by ToStringArray.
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
    /// This is not cached: every read goes to the native side and can throw.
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
    /// The result is cast to the general DtsObject type, not to DtsDbControlPrimitive.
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
    /// Count is re-read on each loop test. Zero items give an empty list, and any failing lookup
    /// throws, which drops the list built so far.
    /// </summary>
    public List<MCDDbControlPrimitive> ToList()
    {
      List<MCDDbControlPrimitive> list = new List<MCDDbControlPrimitive>();
      for (uint i = 0; i < Count; i++)
      {
        list.Add(GetItemByIndex(i));
      }
      return list;
    }
    /// <summary>
    /// The array length comes from the first Count read, and the loop bound re-reads Count each
    /// time.
    /// </summary>
    public MCDDbControlPrimitive[] ToArray()
    {
      MCDDbControlPrimitive[] array = new MCDDbControlPrimitive[Count];
      for (uint i = 0; i < Count; i++)
      {
        array[i] = GetItemByIndex(i);
      }
      return array;
    }

    #region IEnumerable Members
    public IEnumerator GetEnumerator()
    {
      return new DtsDbControlPrimitivesEnumerator(this);
    }
    /// <summary>
    /// Starts at -1 before the first element; Reset returns to that state. Current performs a
    /// native lookup on every access.
    /// </summary>
    private class DtsDbControlPrimitivesEnumerator : IEnumerator
    {
      private DtsDbControlPrimitivesImpl m_classList;
      private int m_index;

      public DtsDbControlPrimitivesEnumerator(DtsDbControlPrimitivesImpl classList)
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
      /// Advances first and then compares the int index with Count cast to long. With Count 3, it
      /// returns true for 0, 1 and 2, then false at 3.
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
