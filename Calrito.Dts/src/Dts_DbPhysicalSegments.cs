/*
 * Wraps a native collection of physical-segment database objects. Lookups by index or by name go
 * through CSWrap, and each returned handle and type are turned into a managed wrapper by
 * DTS_ObjectMapper.createObject. Count is queried natively on every read. ToArray, ToList and the
 * nested enumerator loop over Count with GetItemByIndex, so they reflect the native collection at
 * the moment each item is fetched. Construction registers the instance with the mapper, and
 * Dispose or the finalizer unregisters it once.
 */
using System;
using System.Collections.Generic;

namespace Calrito.Dts
{
	internal class DtsDbPhysicalSegmentsImpl: MappedObject, DtsDbPhysicalSegments
	{
		protected System.IntPtr m_dtsHandle = System.IntPtr.Zero;

		public DtsDbPhysicalSegmentsImpl (System.IntPtr handle)
		{
			Handle = handle;
			// The mapper keeps this instance under the handle until unregisterObject runs in
			// Dispose.
			DTS_ObjectMapper.registerObject (Handle,this);
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing)
		{
			if(Handle!=System.IntPtr.Zero)
			{
				DTS_ObjectMapper.unregisterObject (Handle);
				// Resetting to zero keeps a second Dispose or the finalizer from unregistering
				// again.
				Handle=System.IntPtr.Zero;
			}
		}

		~DtsDbPhysicalSegmentsImpl()
		{
			Dispose(false);
		}

		public System.IntPtr Handle
		{
			get
			{
				return m_dtsHandle;
			}
			set
			{
				m_dtsHandle=value;
			}
		}

		#region implementation interface DtsDbPhysicalSegments

    /// <summary>
    /// The index goes to the native side without a local range check. A failure comes back as the
    /// error pointer and is thrown.
    /// </summary>
    public MCDDbPhysicalSegment GetItemByIndex(System.UInt32 index)
    {
      GC.KeepAlive(this);

      ObjectInfo_Struct result__ObjectInfo_Struct= new ObjectInfo_Struct();

			IntPtr error = CSWrap.CSNIDTS_DtsDbPhysicalSegments_getItemByIndex (
				this.Handle    , index    , out result__ObjectInfo_Struct);

      if (error != System.IntPtr.Zero)
        throw DTS_ObjectMapper.createException(error);

			// If the mapped object is not a DtsDbPhysicalSegment, the as cast returns null instead
			// of throwing.
			return DTS_ObjectMapper.createObject ( result__ObjectInfo_Struct.m_handle, result__ObjectInfo_Struct.m_type) as DtsDbPhysicalSegment;
		}

    public MCDDbPhysicalSegment GetItemByName(System.String name)
    {
      GC.KeepAlive(this);

      ObjectInfo_Struct result__ObjectInfo_Struct= new ObjectInfo_Struct();

			// Name matching is done entirely by the native lookup. This wrapper only forwards the
			// string and checks the error pointer.
			IntPtr error = CSWrap.CSNIDTS_DtsDbPhysicalSegments_getItemByName (
				this.Handle    , name    , out result__ObjectInfo_Struct);

      if (error != System.IntPtr.Zero)
        throw DTS_ObjectMapper.createException(error);

			return DTS_ObjectMapper.createObject ( result__ObjectInfo_Struct.m_handle, result__ObjectInfo_Struct.m_type) as DtsDbPhysicalSegment;
		}

    public MCDDbPhysicalSegment[] ToArray()
    {
      // Count is read once for the array size and again on each loop test. For a Count of 2, the
      // loop runs for indices 0 and 1, and each pass makes one native fetch.
      MCDDbPhysicalSegment[] list = new MCDDbPhysicalSegment[Count];
      for (uint index = 0; index < Count; index++)
      {
        list[index] = GetItemByIndex(index);
      }
      return list;
    }

    public List<MCDDbPhysicalSegment> ToList()
    {
      // The list grows as items are added, with no capacity taken from Count.
      List<MCDDbPhysicalSegment> list = new List<MCDDbPhysicalSegment>();
      for (uint index = 0; index < Count; index++)
      {
        list.Add(GetItemByIndex(index));
      }
      return list;
    }

    #endregion

		#region implementation interface DtsNamedCollection

    public string[] Names
    {
      get
      {
        GC.KeepAlive(this);

        StringArray_Struct property_StringArray_Struct= new StringArray_Struct();

				IntPtr error = CSWrap.CSNIDTS_DtsNamedCollection_getNames (
					this.Handle, out property_StringArray_Struct);

        if (error != System.IntPtr.Zero)
          throw DTS_ObjectMapper.createException(error);

        // The native string array struct is converted to a managed string array on each access.
        return property_StringArray_Struct.ToStringArray();
      }
    }

    #endregion

		#region implementation interface DtsCollection

    public System.UInt32 Count
    {
      get
      {
        GC.KeepAlive(this);

        System.UInt32 property_UInt32;

				IntPtr error = CSWrap.CSNIDTS_DtsCollection_getCount (
					this.Handle, out property_UInt32);

        if (error != System.IntPtr.Zero)
          throw DTS_ObjectMapper.createException(error);

        return property_UInt32;
      }
    }

    public MCDObject GetObjectItemByIndex(System.UInt32 index)
    {
      GC.KeepAlive(this);

      ObjectInfo_Struct result__ObjectInfo_Struct= new ObjectInfo_Struct();

			IntPtr error = CSWrap.CSNIDTS_DtsCollection_getObjectItemByIndex (
				this.Handle    , index    , out result__ObjectInfo_Struct);

      if (error != System.IntPtr.Zero)
        throw DTS_ObjectMapper.createException(error);

			// The generic accessor casts to DtsObject, so it works for any item type the mapper
			// returns.
			return DTS_ObjectMapper.createObject ( result__ObjectInfo_Struct.m_handle, result__ObjectInfo_Struct.m_type) as DtsObject;
		}

    #endregion

		#region implementation interface DtsObject

    public MCDObjectType ObjectType
    {
      get
      {
        GC.KeepAlive(this);

        MCDObjectType property_MCDObjectType;

				IntPtr error = CSWrap.CSNIDTS_DtsObject_getObjectType (
					this.Handle, out property_MCDObjectType);

        if (error != System.IntPtr.Zero)
          throw DTS_ObjectMapper.createException(error);

        return property_MCDObjectType;
      }
    }

    public System.UInt32 ObjectID
    {
      get
      {
        GC.KeepAlive(this);

        System.UInt32 property_UInt32;

				IntPtr error = CSWrap.CSNIDTS_DtsObject_getObjectID (
					this.Handle, out property_UInt32);

        if (error != System.IntPtr.Zero)
          throw DTS_ObjectMapper.createException(error);

        return property_UInt32;
      }
    }

    #endregion

    #region Nested type: DtsDbPhysicalSegmentsEnumerator

    /// <summary>
    /// Walks the collection lazily by index, holding only a position and a reference to the
    /// collection.
    /// </summary>
    private class DtsDbPhysicalSegmentsEnumerator : System.Collections.IEnumerator
    {
      private int m_index;
      private DtsDbPhysicalSegmentsImpl m_classList;

      public DtsDbPhysicalSegmentsEnumerator(DtsDbPhysicalSegmentsImpl classList)
      {
        m_classList = classList;
        // An index of -1 places the enumerator before the first item until MoveNext is called.
        m_index = -1;
      }

      public void Reset()
      {
        m_index = -1;
      }

      public Object Current
      {
        // Current fetches the item again through GetItemByIndex on each read.
        get { return m_classList.GetItemByIndex((uint)m_index); }
      }

      public bool MoveNext()
      {
        m_index++;
        // The index is compared with Count widened to long, and Count is re-read on each step. An
        // empty collection returns false on the first call.
        if (m_index >= (long)m_classList.Count)
        {
          return false;
        }
        else
        {
          return true;
        }
      }
    }

    #endregion

    /// <summary>
    /// A new enumerator is created per call, so concurrent loops over the same collection do not
    /// share a position.
    /// </summary>
    public System.Collections.IEnumerator GetEnumerator()
    {
      return new DtsDbPhysicalSegmentsEnumerator(this);
    }
  }
}
