using System;
using System.Collections;
using System.Collections.Generic;

namespace Calrito.Dts {
/// <summary>
/// Implements an DtsDbCompuScalesImpl [A_DIAG-DB-DME,67] <p>
/// Access to COMPU-SCALE.
/// </summary>
	internal class DtsDbCompuScalesImpl :
          MappedObject,
          DtsDbCompuScales
         {
           /// <summary>
           /// Zero means no native object is mapped. It is set by the constructor and cleared by
           /// Dispose.
           /// </summary>
           protected IntPtr m_dtsHandle = IntPtr.Zero;
           /// <summary>
           /// Constructor
           /// </summary>
           /// <param name="handle">handle to native DTS block</param>
           public DtsDbCompuScalesImpl (IntPtr handle)
           : base ()  
           {
             Handle = handle;
             // Handle is assigned just before this line, because it is the key under which the
             // wrapper is registered.
             DTS_ObjectMapper.registerObject(Handle, this);
           }  // DtsDbCompuScalesImpl
           /// <summary>
           /// Dispose all resources
           /// </summary>
           public void Dispose ()
           {
             Dispose (true);
             GC.SuppressFinalize(this);
           }  // Dispose
           /// <summary>
           /// Dispose managed resources
           /// </summary>
           /// <param name="disposing">true to dispose managed objects</param>
           protected virtual void Dispose (bool disposing)
           {
             // The zero check makes a second Dispose, or a finalizer run after Dispose, do
             // nothing.
             if (Handle != IntPtr.Zero)
             {
               DTS_ObjectMapper.unregisterObject(Handle);
               Handle = IntPtr.Zero;
             }
           }  // Dispose
           /// <summary>
           /// Destructor - should never be called
           /// </summary>
          ~DtsDbCompuScalesImpl ()
          {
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
    /// Get an element at index
    /// </summary>
    /// <param name="index">Index of the element</param>
    /// <returns>Element at the given index.</returns>
    public DtsDbCompuScale GetItemByIndex(uint index)
    {
      GC.KeepAlive(this);

      ObjectInfo_Struct outValue = new ObjectInfo_Struct();
      // index is passed on without a range check and should stay below Count. A native error is
      // thrown as an MCDException.
      IntPtr native_error = CSWrap.CSNIDTS_DtsDbCompuScales_getItemByIndex(Handle, index, out outValue);
      if (native_error != IntPtr.Zero) 
      {
             MCDException exc = DTS_ObjectMapper.createException(native_error);
             throw exc;
      }
      // The as cast gives null instead of an exception if the mapped object is not a
      // DtsDbCompuScale.
      DtsDbCompuScale retVal = DTS_ObjectMapper.createObject(outValue.m_handle, outValue.m_type) as DtsDbCompuScale;
      return retVal;
    }  // GetItemByIndex

    /// <summary>
    /// returns the number of elements inside this collection.
    /// </summary>
    public uint Count 
    {
      get
      {
        GC.KeepAlive(this);

        uint outValue;
        IntPtr native_error = CSWrap.CSNIDTS_DtsCollection_getCount(Handle, out outValue);
        if (native_error != IntPtr.Zero) 
        {
             MCDException exc = DTS_ObjectMapper.createException(native_error);
             throw exc;
        }
        return outValue;
      }
    }  // attribute Count

    /// <summary>
    /// Get an element at index
    /// </summary>
    /// <param name="index">Index of the element</param>
    /// <returns>Element at the given index.</returns>
    public MCDObject GetObjectItemByIndex(uint index)
    {
      GC.KeepAlive(this);

      ObjectInfo_Struct outValue = new ObjectInfo_Struct();
      IntPtr native_error = CSWrap.CSNIDTS_DtsCollection_getObjectItemByIndex(Handle, index, out outValue);
      if (native_error != IntPtr.Zero) 
      {
             MCDException exc = DTS_ObjectMapper.createException(native_error);
             throw exc;
      }
      // This uses the generic collection entry point, so the item is typed only as DtsObject. It
      // is null if the mapped object is not one.
      MCDObject retVal = DTS_ObjectMapper.createObject(outValue.m_handle, outValue.m_type) as DtsObject;
      return retVal;
    }  // GetObjectItemByIndex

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

    /// <summary>
    /// Converts collection to list
    /// </summary>
    /// <returns>List of collection items</returns>
    public List<DtsDbCompuScale> ToList()
    {
      List<DtsDbCompuScale> ret = new List<DtsDbCompuScale>();
      // Count is a native call that is re-read on every pass. For example, 3 items cost 4 Count
      // calls and 3 item calls.
      for (uint i = 0; i < Count; ++i)
      {
        ret.Add(GetItemByIndex(i));
      }
      return ret;
    }

    /// <summary>
    /// Converts collection to array
    /// </summary>
    /// <returns>Array of collection items</returns>
    public DtsDbCompuScale[] ToArray()
    {
      // The array is sized from one Count read, while the loop re-reads Count on each pass.
      DtsDbCompuScale[] ret = new DtsDbCompuScale[Count];
      for (uint i = 0; i < Count; ++i)
      {
        ret[i] = GetItemByIndex(i);
      }
      return ret;
    }

      private class DtsDbCompuScalesEnumerator : IEnumerator
      {
        private DtsDbCompuScalesImpl m_classList;
        /// <summary>
        /// -1 stands for the position before the first item. MoveNext increments before comparing,
        /// so the first call moves to index 0.
        /// </summary>
        private int m_index;
        public DtsDbCompuScalesEnumerator(DtsDbCompuScalesImpl classList)
        {
           m_classList = classList;
           m_index = -1;
        }  // DtsDbCompuScalesEnumerator

        public void Reset()
        {
           m_index = -1;
        }

        public Object Current
        {
            get
            {
             // Each access fetches the item again through a native call. At index -1 the cast
             // gives uint.MaxValue, so read Current only after MoveNext has returned true.
             return m_classList.GetItemByIndex((uint)m_index);
            }
        }

        public bool MoveNext()
        {
          m_index++;
          // Comparing as long keeps the signed index and the unsigned count comparable. Count is
          // re-queried on each step, and an empty collection ends on the first call.
          if (m_index >= (long)m_classList.Count)
            return false;
          return true;
        }
      }  // end of DtsDbCompuScalesImpl.DtsDbCompuScalesEnumerator

    /// <summary>
    /// Returns an enumerator that iterates through the collection items
    /// </summary>
    /// <returns>Enumerator of the items</returns>
    public IEnumerator GetEnumerator()
    {
      // Each call returns a fresh enumerator that starts before the first item.
      return new DtsDbCompuScalesImpl.DtsDbCompuScalesEnumerator(this);
    }  // GetEnumerator
  }  // end of DtsDbCompuScalesImpl
}  // end of namespace Calrito.Dts
