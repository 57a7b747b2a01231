/*
 * Wraps a native collection of logical-link filter configurations, reached through a native
 * handle, and offers lookup by index or name, creation, removal, counting and enumeration. The
 * constructor registers the handle with DTS_ObjectMapper and Dispose unregisters it. Each native
 * query passes Handle to a CSWrap function and treats a non-zero returned pointer as an error,
 * which DTS_ObjectMapper turns into a thrown exception. Item lookups turn the returned handle and
 * type into a managed object. Nothing is cached, so ToList, ToArray and the enumerator read Count
 * and each item from native code on every step.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;

namespace Calrito.Dts
{
	internal class DtsLogicalLinkFilterConfigsImpl : MappedObject, DtsLogicalLinkFilterConfigs
	{
		/// <summary>
		/// Native handle of the collection; it is zeroed on Dispose, which makes later Dispose
		/// calls do nothing.
		/// </summary>
		protected IntPtr  m_dtsHandle = IntPtr.Zero;

		public DtsLogicalLinkFilterConfigsImpl(IntPtr handle)
		{
			Handle = handle;
			// Registering maps the native handle to this wrapper, and Dispose undoes the mapping.
			DTS_ObjectMapper.registerObject(Handle, this);
		}

		public void Dispose()
        {
			Dispose(true);
			GC.SuppressFinalize(this);
        }

		/// <summary>
		/// Both the explicit and the finalizer path run the same steps, since disposing is not
		/// checked.
		/// </summary>
		protected virtual void Dispose(bool disposing)
        {
			// The zero check makes a second Dispose, or the finalizer after Dispose, skip the
			// unregister.
			if (Handle != IntPtr.Zero)
            {
				DTS_ObjectMapper.unregisterObject(Handle);
				Handle = IntPtr.Zero;
			}
		}

		~DtsLogicalLinkFilterConfigsImpl()
		{
			Dispose(false);
		}

		public IntPtr Handle
        {
			get { return m_dtsHandle; }
			set { m_dtsHandle = value; }
        }

		public DtsLogicalLinkFilterConfig GetItemByIndex(uint index)
        {
			GC.KeepAlive(this);
			ObjectInfo_Struct out_currentObjectInfo = new ObjectInfo_Struct();
			IntPtr DtsWrapperConversionPtr = CSWrap.CSNIDTS_DtsLogicalLinkFilterConfigs_getItemByIndex(Handle, index, out out_currentObjectInfo);
			if (DtsWrapperConversionPtr != System.IntPtr.Zero)
				throw DTS_ObjectMapper.createException(DtsWrapperConversionPtr);
			// The out struct carries the native handle and type; createObject builds the wrapper
			// for it, and the as cast yields null if that wrapper is not a
			// DtsLogicalLinkFilterConfig.
			DtsLogicalLinkFilterConfig result = (DTS_ObjectMapper.createObject(out_currentObjectInfo.m_handle, out_currentObjectInfo.m_type) as DtsLogicalLinkFilterConfig);
			return result;
        }

		public DtsLogicalLinkFilterConfig CreateItem(string filterName)
        {
			GC.KeepAlive(this);
			ObjectInfo_Struct out_createdObjectInfo = new ObjectInfo_Struct();
			// The native side creates the entry under filterName and reports the new object's
			// handle and type through the out struct.
			IntPtr DtsWrapperConversionPtr = CSWrap.CSNIDTS_DtsLogicalLinkFilterConfigs_createItem(Handle, filterName, out out_createdObjectInfo);
			if (DtsWrapperConversionPtr != System.IntPtr.Zero)
				throw DTS_ObjectMapper.createException(DtsWrapperConversionPtr);
			DtsLogicalLinkFilterConfig result = (DTS_ObjectMapper.createObject(out_createdObjectInfo.m_handle, out_createdObjectInfo.m_type) as DtsLogicalLinkFilterConfig);
			return result;
        }

		public void RemoveItem(DtsLogicalLinkFilterConfig filterConfig)
        {
			GC.KeepAlive(this);
			// The item is identified to native code only by the handle the mapper resolves for it
			// as a MappedObject.
			IntPtr DtsWrapperConversionPtr = CSWrap.CSNIDTS_DtsLogicalLinkFilterConfigs_removeItem(Handle, DTS_ObjectMapper.getHandle(filterConfig as MappedObject));
			if (DtsWrapperConversionPtr != System.IntPtr.Zero)
				throw DTS_ObjectMapper.createException(DtsWrapperConversionPtr);
        }

		public DtsLogicalLinkFilterConfig GetItemByName(string name)
        {
			GC.KeepAlive(this);
			ObjectInfo_Struct out_currentObjectInfo = new ObjectInfo_Struct();
			IntPtr DtsWrapperConversionPtr = CSWrap.CSNIDTS_DtsLogicalLinkFilterConfigs_getItemByName(Handle, name, out out_currentObjectInfo);
			if (DtsWrapperConversionPtr != System.IntPtr.Zero)
				throw DTS_ObjectMapper.createException(DtsWrapperConversionPtr);
			DtsLogicalLinkFilterConfig result = (DTS_ObjectMapper.createObject(out_currentObjectInfo.m_handle, out_currentObjectInfo.m_type) as DtsLogicalLinkFilterConfig);
			return result;
        }

		public uint Count
        {
			get
            {
				GC.KeepAlive(this);
				uint out_Count = new uint();
				// Each read is a fresh native call, so callers in loops query the count again on
				// every test.
				IntPtr DtsWrapperConversionPtr = CSWrap.CSNIDTS_DtsCollection_getCount(Handle, out out_Count);
				if (DtsWrapperConversionPtr != System.IntPtr.Zero)
					throw DTS_ObjectMapper.createException(DtsWrapperConversionPtr);
				return out_Count;
			}
		}

		public MCDObject GetObjectItemByIndex(uint index)
        {
			GC.KeepAlive(this);
			ObjectInfo_Struct out_currentObjectInfo = new ObjectInfo_Struct();
			IntPtr DtsWrapperConversionPtr = CSWrap.CSNIDTS_DtsCollection_getObjectItemByIndex(Handle, index, out out_currentObjectInfo);
			if (DtsWrapperConversionPtr != System.IntPtr.Zero)
				throw DTS_ObjectMapper.createException(DtsWrapperConversionPtr);
			// Same lookup as GetItemByIndex, but the result is cast to the general DtsObject type
			// instead of the filter config type.
			DtsObject result = (DTS_ObjectMapper.createObject(out_currentObjectInfo.m_handle, out_currentObjectInfo.m_type) as DtsObject);
			return result;
        }

		public MCDObjectType ObjectType
        {
			get
            {
				GC.KeepAlive(this);
				MCDObjectType out_Type = new MCDObjectType();
				IntPtr DtsWrapperConversionPtr = CSWrap.CSNIDTS_DtsObject_getObjectType(Handle, out out_Type);
				if (DtsWrapperConversionPtr != System.IntPtr.Zero)
					throw DTS_ObjectMapper.createException(DtsWrapperConversionPtr);
				return out_Type;
			}
		}

		public uint ObjectID
        {
			get
            {
				GC.KeepAlive(this);
				uint out_ObjectID = new uint();
				IntPtr DtsWrapperConversionPtr = CSWrap.CSNIDTS_DtsObject_getObjectID(Handle, out out_ObjectID);
				if (DtsWrapperConversionPtr != System.IntPtr.Zero)
					throw DTS_ObjectMapper.createException(DtsWrapperConversionPtr);
				return out_ObjectID;
			}
		}

		public List<DtsLogicalLinkFilterConfig> ToList()
		{
			var list = new List<DtsLogicalLinkFilterConfig>();
			// Count is re-read on each test: three items cost four count calls plus three item
			// fetches.
			for (uint i = 0; i < Count; i++)
				list.Add(GetItemByIndex(i));
			return list;
		}

		public DtsLogicalLinkFilterConfig[] ToArray()
		{
			// The count is read once to size the array and again on each loop test.
			var array = new DtsLogicalLinkFilterConfig[Count];
			for (uint i = 0; i < Count; i++)
				array[i] = GetItemByIndex(i);
			return array;
		}

        public IEnumerator GetEnumerator()
        {
            return new DtsLogicalLinkFilterConfigsEnumerator(this);
        }
        private class DtsLogicalLinkFilterConfigsEnumerator : IEnumerator
        {
            private int m_index;
            private DtsLogicalLinkFilterConfigsImpl m_classList;
            
            public DtsLogicalLinkFilterConfigsEnumerator(DtsLogicalLinkFilterConfigsImpl classList)
            {
                m_classList = classList;
                // Starting at -1 means the first MoveNext moves to index 0.
                m_index = -1;
            }
            public void Reset()
            {
                m_index = -1;
            }

            public object Current
            {
                get
                {
                    // The item is fetched from native code on each read, using the index that
                    // MoveNext last reached.
                    return m_classList.GetItemByIndex((uint)m_index);
                }
            }

            public bool MoveNext()
            {
                m_index++;
                // The index is raised before the check, so with Count 2 the calls return true,
                // true, then false at index 2.
                if (m_index >= m_classList.Count)
                    return false;
                return true;
            }
        }
    }
}
