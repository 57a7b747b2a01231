/*
 * Wraps a native collection of system items and exposes it by index, by name, as a list of names,
 * and as a list, an array or an enumerator. Every element access is a CSWrap call on the
 * collection's handle, and DTS_ObjectMapper.createObject turns each returned handle and type code
 * into a wrapper. This class caches nothing: Count, Names and every item are fetched again on each
 * read. For that reason ToList, ToArray and the nested enumerator all bound their loops by a Count
 * taken from the native side. Disposal unregisters the collection from the mapper and sets its
 * handle to zero.
 */
using System;

namespace Calrito.Dts
{
	/// <summary>
	/// Object implementing the interface DtsSystemItems.
	/// </summary>
	internal class DtsSystemItemsImpl : MappedObject, DtsSystemItems
	{
		/// <summary>
		/// Native handle of the collection. Zero means disposed, and the Dispose guard relies on
		/// this.
		/// </summary>
		protected IntPtr m_dtsHandle = System.IntPtr.Zero;

		public DtsSystemItemsImpl(System.IntPtr handle)
		{
			Handle = handle;
			DTS_ObjectMapper.registerObject(Handle, this);
		}

		/// <see cref="System.IDisposable"/>
		public void Dispose()
		{
			Dispose(true);
			System.GC.SuppressFinalize(this);
		}

		/// <see cref="MappedObject.Dispose"/>
		protected virtual void Dispose(bool disposing)
		{
			// Only the first Dispose, or a finalizer run without one, unregisters. Later calls
			// find Zero and return.
			if (Handle != System.IntPtr.Zero)
			{
				DTS_ObjectMapper.unregisterObject(Handle);
				Handle = System.IntPtr.Zero;
			}
		}

		/// <see cref="System.Object.Finalize"/>
		~DtsSystemItemsImpl()
		{
			Dispose(false);
		}

		/// <see cref="MappedObject.Handle"/>
		public System.IntPtr Handle
		{
			get { return m_dtsHandle; }
			set { m_dtsHandle = value; }
		}

		public MCDSystemItem GetItemByIndex(uint index)
		{
			GC.KeepAlive(this);
			Wrapper.ObjectInfo_Struct result; result = new Wrapper.ObjectInfo_Struct();

			// The index is not checked against Count on the managed side. An index the native side
			// rejects comes back as a nonzero error pointer and is thrown.
			IntPtr exception = CSWrap.CSNIDTS_DtsSystemItems_getItemByIndex(Handle, index, out result);
			if (exception != IntPtr.Zero)
			{
				throw DTS_ObjectMapper.createException(exception);
			}
			// The as cast gives null, not an exception, when the created wrapper is not a
			// DtsSystemItem.
			return DTS_ObjectMapper.createObject(result.m_handle, result.m_type) as DtsSystemItem;
		}

		public MCDSystemItem GetItemByName(string name)
		{
			GC.KeepAlive(this);
			Wrapper.ObjectInfo_Struct result; result = new Wrapper.ObjectInfo_Struct();

			// The name is handed unchanged to the native lookup, and no matching happens in
			// managed code.
			IntPtr exception = CSWrap.CSNIDTS_DtsSystemItems_getItemByName(Handle, name, out result);
			if (exception != IntPtr.Zero)
			{
				throw DTS_ObjectMapper.createException(exception);
			}
			return DTS_ObjectMapper.createObject(result.m_handle, result.m_type) as DtsSystemItem;
		}

		public string[] Names
		{
			get
			{
				GC.KeepAlive(this);
			
				Wrapper.StringArray_Struct result; result = new Wrapper.StringArray_Struct();
			
				IntPtr exception = CSWrap.CSNIDTS_DtsNamedCollection_getNames(Handle, out result);
				if (exception != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(exception);
				}
				// ToStringArray converts the native string array struct into a managed string
				// array.
				return result.ToStringArray();
			}			
		}

		public uint Count
		{
			get
			{			
				GC.KeepAlive(this);
			
				uint result; result = new uint();
			
				IntPtr exception = CSWrap.CSNIDTS_DtsCollection_getCount(Handle, out result);
				if (exception != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(exception);
				}
				return result;
			}			
		}

		public MCDObject GetObjectItemByIndex(uint index)
		{
			GC.KeepAlive(this);
			Wrapper.ObjectInfo_Struct result; result = new Wrapper.ObjectInfo_Struct();

			IntPtr exception = CSWrap.CSNIDTS_DtsCollection_getObjectItemByIndex(Handle, index, out result);
			if (exception != IntPtr.Zero)
			{
				throw DTS_ObjectMapper.createException(exception);
			}
			// This reaches an element through the generic collection entry point and casts it to
			// DtsObject rather than DtsSystemItem, so it serves callers that only need the base
			// object view.
			return DTS_ObjectMapper.createObject(result.m_handle, result.m_type) as DtsObject;
		}

		public MCDObjectType ObjectType
		{
			get
			{			
				GC.KeepAlive(this);
			
				MCDObjectType result; result = new MCDObjectType();
			
				IntPtr exception = CSWrap.CSNIDTS_DtsObject_getObjectType(Handle, out result);
				if (exception != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(exception);
				}
				return result;
			}			
		}

		public uint ObjectID
		{
			get
			{			
				GC.KeepAlive(this);
			
				uint result; result = new uint();
			
				IntPtr exception = CSWrap.CSNIDTS_DtsObject_getObjectID(Handle, out result);
				if (exception != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(exception);
				}
				return result;
			}			
		}

		#region IEnumerable Members

		public System.Collections.Generic.List<MCDSystemItem> ToList()
		{
			System.Collections.Generic.List<MCDSystemItem> result = new System.Collections.Generic.List<MCDSystemItem>();
			// Count is read again on each pass, so n items cost n + 1 count calls plus n item
			// calls.
			for (uint i = 0; i < Count; i++)
				result.Add(this.GetItemByIndex(i));
			return result;
		}

		public MCDSystemItem[] ToArray()
		{
			// The array is sized from one Count read, and the loop reads Count again on each pass.
			// With 2 items the array has length 2, the loop fills indexes 0 and 1, and the third
			// read ends the loop.
			MCDSystemItem[] result = new MCDSystemItem[Count];
			for (uint i = 0; i < Count; i++)
				result[i] = this.GetItemByIndex(i);
			return result;
		}

		public System.Collections.IEnumerator GetEnumerator()
		{
			// Each call returns a new enumerator placed before the first item, so separate foreach
			// loops do not share a position.
			return new DtsSystemItemsEnumerator(this);
		}

		/// <summary>
		/// Class to returns the items of the associated class list for each.
		/// </summary>
		private class DtsSystemItemsEnumerator : System.Collections.IEnumerator
		{

			/// <summary>
			/// Class list associated to this enumerator.
			/// </summary>
			private DtsSystemItemsImpl m_classList;

			/// <summary>
			/// Index of the current item.
			/// </summary>
			private int m_index;

			//	Default constructor.
			public DtsSystemItemsEnumerator(DtsSystemItemsImpl classList)
			{
				m_classList = classList;
				// Starting at -1 makes the first MoveNext land on index 0.
				m_index = -1;
			}

			//	see IEnumerator.
			public void Reset()
			{
				m_index = -1;
			}

			//	see IEnumerator.
			public object Current
			{
				// The item is fetched afresh on every read instead of being stored at MoveNext.
				// The int index is cast to uint for the native call.
				get { return m_classList.GetItemByIndex((uint)m_index); }
			}

			//	see IEnumerator.
			public bool MoveNext()
			{
				m_index++;
				// An int compared with a uint is compared as long in C#, so -1 and large counts
				// compare correctly. Count is read on each step, so a collection that changes size
				// moves the end. With Count 2: the first call gives 0 and true, the second gives 1
				// and true, the third gives 2 and false.
				if (m_index >= m_classList.Count)
				{
					return false;
				}
				return true;
			}
		}
		#endregion
	}
}
