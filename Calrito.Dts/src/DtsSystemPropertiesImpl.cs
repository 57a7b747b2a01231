/*
 * Wraps a native collection of system properties. It can ask the native side for a new property,
 * and it can hand out properties by index, as a list, as an array or through an enumerator. Each
 * access calls CSWrap with the collection's handle, throws the converted exception when a nonzero
 * error pointer comes back, and otherwise lets DTS_ObjectMapper.createObject build a wrapper from
 * the returned handle and type code. Nothing is cached, so loops bound themselves by a Count read
 * from the native side each time. Construction registers the wrapper under its handle, and
 * disposal unregisters it and sets the handle to zero.
 */
using System;

namespace Calrito.Dts
{
	/// <summary>
	/// Object implementing the interface DtsSystemProperties.
	/// </summary>
	internal class DtsSystemPropertiesImpl : MappedObject, DtsSystemProperties
	{
		/// <summary>
		/// Native handle of the property collection. Zero marks it as disposed.
		/// </summary>
		protected IntPtr m_dtsHandle = System.IntPtr.Zero;

		public DtsSystemPropertiesImpl(System.IntPtr handle)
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
			// The zero check keeps repeated Dispose calls, and a finalizer after Dispose, from
			// unregistering twice.
			if (Handle != System.IntPtr.Zero)
			{
				DTS_ObjectMapper.unregisterObject(Handle);
				Handle = System.IntPtr.Zero;
			}
		}

		/// <see cref="System.Object.Finalize"/>
		~DtsSystemPropertiesImpl()
		{
			Dispose(false);
		}

		/// <see cref="MappedObject.Handle"/>
		public System.IntPtr Handle
		{
			get { return m_dtsHandle; }
			set { m_dtsHandle = value; }
		}

		public DtsSystemProperty CreateItem()
		{
			GC.KeepAlive(this);
			Wrapper.ObjectInfo_Struct result; result = new Wrapper.ObjectInfo_Struct();

			// The native side creates the item through this collection's handle and returns its
			// handle and type code, or an error pointer that is thrown here.
			IntPtr exception = CSWrap.CSNIDTS_DtsSystemProperties_createItem(Handle, out result);
			if (exception != IntPtr.Zero)
			{
				throw DTS_ObjectMapper.createException(exception);
			}
			// The as cast returns null if the mapped wrapper is not a DtsSystemProperty.
			return DTS_ObjectMapper.createObject(result.m_handle, result.m_type) as DtsSystemProperty;
		}

		public DtsSystemProperty GetItemByIndex(uint index)
		{
			GC.KeepAlive(this);
			Wrapper.ObjectInfo_Struct result; result = new Wrapper.ObjectInfo_Struct();

			// No managed range check is done. An out-of-range index is reported only by the native
			// error pointer.
			IntPtr exception = CSWrap.CSNIDTS_DtsSystemProperties_getItemByIndex(Handle, index, out result);
			if (exception != IntPtr.Zero)
			{
				throw DTS_ObjectMapper.createException(exception);
			}
			return DTS_ObjectMapper.createObject(result.m_handle, result.m_type) as DtsSystemProperty;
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
			// Generic access to the same elements, cast to DtsObject instead of DtsSystemProperty.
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

		public System.Collections.Generic.List<DtsSystemProperty> ToList()
		{
			System.Collections.Generic.List<DtsSystemProperty> result = new System.Collections.Generic.List<DtsSystemProperty>();
			// The loop condition calls the native Count on every pass, so a list of 3 properties
			// costs 4 count calls and 3 item calls.
			for (uint i = 0; i < Count; i++)
				result.Add(this.GetItemByIndex(i));
			return result;
		}

		public DtsSystemProperty[] ToArray()
		{
			// The array length comes from the first Count read. The loop reads Count again each
			// pass.
			DtsSystemProperty[] result = new DtsSystemProperty[Count];
			for (uint i = 0; i < Count; i++)
				result[i] = this.GetItemByIndex(i);
			return result;
		}

		public System.Collections.IEnumerator GetEnumerator()
		{
			// Every call starts a new, independent enumerator before the first property.
			return new DtsSystemPropertiesEnumerator(this);
		}

		/// <summary>
		/// Class to returns the items of the associated class list for each.
		/// </summary>
		private class DtsSystemPropertiesEnumerator : System.Collections.IEnumerator
		{

			/// <summary>
			/// Class list associated to this enumerator.
			/// </summary>
			private DtsSystemPropertiesImpl m_classList;

			/// <summary>
			/// Index of the current item.
			/// </summary>
			private int m_index;

			//	Default constructor.
			public DtsSystemPropertiesEnumerator(DtsSystemPropertiesImpl classList)
			{
				m_classList = classList;
				// Index -1 means the enumerator is before the first element. MoveNext advances it
				// to 0.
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
				// Each read of Current makes a native call and a createObject call for the current
				// index. Before the first MoveNext the cast turns -1 into 4294967295.
				get { return m_classList.GetItemByIndex((uint)m_index); }
			}

			//	see IEnumerator.
			public bool MoveNext()
			{
				m_index++;
				// Count is re-read on every step, and the int index is compared with the uint as
				// long. With Count 1: the first call gives index 0 and true, the second gives
				// index 1 and false.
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
