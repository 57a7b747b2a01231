/*
 * Wraps a native collection of text table elements and exposes them by index, as a list, as an
 * array or through a nested enumerator. Each access sends the collection's handle to a CSWrap
 * function, throws the exception built by DTS_ObjectMapper when a nonzero error pointer comes
 * back, and turns the returned handle and type code into a wrapper with createObject. Because
 * nothing is cached, every loop re-reads Count from the native side and fetches each element
 * again. The constructor registers the wrapper, and disposal unregisters it and sets its handle to
 * zero.
 */
using System;

namespace Calrito.Dts
{
	/// <summary>
	/// Object implementing the interface DtsTextTableElements.
	/// </summary>
	internal class DtsTextTableElementsImpl : MappedObject, DtsTextTableElements
	{
		/// <summary>
		/// Native handle of this collection. Zero means disposed.
		/// </summary>
		protected IntPtr m_dtsHandle = System.IntPtr.Zero;

		public DtsTextTableElementsImpl(System.IntPtr handle)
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
			// Only a nonzero handle is unregistered, so repeated Dispose calls and a later
			// finalizer do nothing.
			if (Handle != System.IntPtr.Zero)
			{
				DTS_ObjectMapper.unregisterObject(Handle);
				Handle = System.IntPtr.Zero;
			}
		}

		/// <see cref="System.Object.Finalize"/>
		~DtsTextTableElementsImpl()
		{
			Dispose(false);
		}

		/// <see cref="MappedObject.Handle"/>
		public System.IntPtr Handle
		{
			get { return m_dtsHandle; }
			set { m_dtsHandle = value; }
		}

		public MCDTextTableElement GetItemByIndex(uint index)
		{
			GC.KeepAlive(this);
			Wrapper.ObjectInfo_Struct result; result = new Wrapper.ObjectInfo_Struct();

			// There is no managed bounds check. A bad index comes back as a nonzero error pointer
			// and is thrown.
			IntPtr exception = CSWrap.CSNIDTS_DtsTextTableElements_getItemByIndex(Handle, index, out result);
			if (exception != IntPtr.Zero)
			{
				throw DTS_ObjectMapper.createException(exception);
			}
			// The as cast yields null, not an exception, if the wrapper is not a
			// DtsTextTableElement.
			return DTS_ObjectMapper.createObject(result.m_handle, result.m_type) as DtsTextTableElement;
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
			// Generic access to the same elements through the collection entry point, typed only
			// as DtsObject.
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

		public System.Collections.Generic.List<MCDTextTableElement> ToList()
		{
			System.Collections.Generic.List<MCDTextTableElement> result = new System.Collections.Generic.List<MCDTextTableElement>();
			// Count is a native call evaluated on each pass, so 4 elements cost 5 count calls and
			// 4 item calls.
			for (uint i = 0; i < Count; i++)
				result.Add(this.GetItemByIndex(i));
			return result;
		}

		public MCDTextTableElement[] ToArray()
		{
			// The array is sized from one Count read. The loop then reads Count again each pass.
			MCDTextTableElement[] result = new MCDTextTableElement[Count];
			for (uint i = 0; i < Count; i++)
				result[i] = this.GetItemByIndex(i);
			return result;
		}

		public System.Collections.IEnumerator GetEnumerator()
		{
			// Each foreach gets its own enumerator, starting before the first element.
			return new DtsTextTableElementsEnumerator(this);
		}

		/// <summary>
		/// Class to returns the items of the associated class list for each.
		/// </summary>
		private class DtsTextTableElementsEnumerator : System.Collections.IEnumerator
		{

			/// <summary>
			/// Class list associated to this enumerator.
			/// </summary>
			private DtsTextTableElementsImpl m_classList;

			/// <summary>
			/// Index of the current item.
			/// </summary>
			private int m_index;

			//	Default constructor.
			public DtsTextTableElementsEnumerator(DtsTextTableElementsImpl classList)
			{
				m_classList = classList;
				// -1 puts the enumerator before the first element, so the first MoveNext moves to
				// index 0.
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
				// Current fetches the element from the native side on each read, casting the int
				// index to uint.
				get { return m_classList.GetItemByIndex((uint)m_index); }
			}

			//	see IEnumerator.
			public bool MoveNext()
			{
				m_index++;
				// Comparing the int index with the uint Count is done as long, and Count is read
				// anew each step. With Count 2 the calls return true, true, then false at index 2.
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
