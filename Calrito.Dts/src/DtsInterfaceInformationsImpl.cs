/*
 * Wraps a native DTS collection of interface-information objects in a managed object. Each member
 * passes the stored handle to a CSWrap native call, turns a non-zero returned pointer into an
 * exception through DTS_ObjectMapper, and otherwise converts the out values into a managed result.
 * The constructor registers the wrapper with DTS_ObjectMapper under its handle, and Dispose or the
 * finalizer unregisters it and zeroes the handle. ToList, ToArray and the nested enumerator are
 * built on Count and GetItemByIndex, so each element is fetched from the native side on demand.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Calrito.Dts
{
	/// <summary>
	/// DtsInterfaceInformations implementation.
	/// </summary>
	class DtsInterfaceInformationsImpl : MappedObject, DtsInterfaceInformations
	{
		/// <summary>
		/// Handle to DTS object in the native world.
		/// </summary>
		protected IntPtr m_dtsHandle = IntPtr.Zero;

		/// <summary>
		/// Constructs a DtsInterfaceInformations object.
		/// </summary>
		/// <param name="handle">The internal DTS handle.</param>
		public DtsInterfaceInformationsImpl(IntPtr handle)
		{
			Handle = handle;
			// Registration maps the native handle to this wrapper, and Dispose(bool) undoes it.
			DTS_ObjectMapper.registerObject(Handle, this);
			return;
		}
		
		/// <summary>
		/// Free resources used by this object.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			// Cleanup has already run here, so the finalizer would only call Dispose(false) again
			// to no effect.
			GC.SuppressFinalize(this);
			return;
		}
		
		/// <summary>
		/// Free resources used by this object.
		/// </summary>
		/// <param name="disposing">Specifying if managed resources should be freed up too.</param>
		protected virtual void Dispose(bool disposing)
		{
			// Zeroing the handle makes any later Dispose or finalizer call skip the unregister,
			// and the disposing flag is not consulted, so both paths do the same cleanup.
			if (Handle != IntPtr.Zero)
			{
				DTS_ObjectMapper.unregisterObject(Handle);
				Handle = IntPtr.Zero;
			}
			return;
		}
		
		/// <summary>
		/// Ensures that the resources of the object are freed.
		/// </summary>
		~DtsInterfaceInformationsImpl()
		{
			Dispose(false);
			return;
		}
		
		//--------------------------------------------------------------------------
		// DtsInterfaceInformations implementation
		//--------------------------------------------------------------------------
		
		public IntPtr Handle { get { return m_dtsHandle; } set { m_dtsHandle = value; } }
		
		public DtsInterfaceInformation GetItemByIndex(uint index)
		{
			GC.KeepAlive(this);
			ObjectInfo_Struct objectInfo = new ObjectInfo_Struct();
			// A non-zero return is an error object that createException turns into the thrown
			// exception, and on success objectInfo carries the handle and type that createObject
			// resolves to a wrapper.
			IntPtr ret = CSWrap.CSNIDTS_DtsInterfaceInformations_getItemByIndex(Handle, index, out objectInfo);
			if (ret != IntPtr.Zero)
			{
				throw DTS_ObjectMapper.createException(ret);
			}
			// The as cast yields null if the resolved object is not a DtsInterfaceInformation.
			return DTS_ObjectMapper.createObject(objectInfo.m_handle, objectInfo.m_type) as DtsInterfaceInformation;
		}

		public UInt32 Count
		{
			get
			{
				GC.KeepAlive(this);
				uint _count; 
				IntPtr ret = CSWrap.CSNIDTS_DtsCollection_getCount(Handle, out _count);
				if (ret != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(ret);
				}
				return _count;
			}
		}

		public MCDObject GetObjectItemByIndex(uint index)
		{
			GC.KeepAlive(this);
			ObjectInfo_Struct objectInfo = new ObjectInfo_Struct();
			IntPtr ret = CSWrap.CSNIDTS_DtsCollection_getObjectItemByIndex(Handle, index, out objectInfo);
			if (ret != IntPtr.Zero)
			{
				throw DTS_ObjectMapper.createException(ret);
			}
			// The object is cast to DtsObject and returned as MCDObject, so a null comes back if
			// it is not a DtsObject.
			return DTS_ObjectMapper.createObject(objectInfo.m_handle, objectInfo.m_type) as DtsObject ;
		}

		public MCDObjectType ObjectType
		{
			get
			{
				GC.KeepAlive(this);
				MCDObjectType _objecttype;
				IntPtr ret = CSWrap.CSNIDTS_DtsObject_getObjectType(Handle, out _objecttype);
				if (ret != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(ret);
				}
				return _objecttype;
			}
		}

		public UInt32 ObjectID
		{
			get
			{
				GC.KeepAlive(this);
				uint _objectID; 
				IntPtr ret = CSWrap.CSNIDTS_DtsObject_getObjectID(Handle, out _objectID);
				if (ret != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(ret);
				}
				return _objectID;
			}
		}
		#region LINQ Support
		public List<DtsInterfaceInformation> ToList()
		{
			List<DtsInterfaceInformation> l = new List<DtsInterfaceInformation>();
			// Count is a native call and is re-read on every pass of the loop.
			for (uint i = 0; i < this.Count; ++i)
			{
				l.Add(GetItemByIndex(i));
			}
			return l;
		}
		
		public DtsInterfaceInformation[] ToArray()
		{
			// The array length is taken from one read of Count.
			DtsInterfaceInformation[] a = new DtsInterfaceInformation[Count];
			for (uint i = 0; i < this.Count; ++i)
			{
				a[i] = GetItemByIndex(i);
			}
			return a;
		}
		#endregion
		//--------------------------------------------------------------------------
		// C#-related implementation (non-COM)
		//--------------------------------------------------------------------------
		
		public IEnumerator GetEnumerator()
		{
			return new DtsInterfaceInformationsEnumerator(this);
		}
		
		// An enumerator for the DtsInterfaceInformations collection
		private class DtsInterfaceInformationsEnumerator : IEnumerator
		{
			private DtsInterfaceInformationsImpl m_classList;
			private int m_index;
		
			public DtsInterfaceInformationsEnumerator(DtsInterfaceInformationsImpl classList)
			{
				m_classList = classList;
				// Starting at -1 means the first MoveNext lands on index 0.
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
					// Each read fetches the item again from the native side, and an index of -1
					// cast to uint becomes 4294967295.
					return m_classList.GetItemByIndex((uint)m_index);
				}
			}
		
			public bool MoveNext()
			{
				m_index++;
				// With a Count of 3, MoveNext returns true for indexes 0, 1 and 2 and false once
				// the index reaches 3.
				if (m_index >= m_classList.Count)
				{
					return false;
				}
				return true;
			}
		}
		
	}
}
