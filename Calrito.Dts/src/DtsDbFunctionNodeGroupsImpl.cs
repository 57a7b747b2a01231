using System;
using System.Collections;
using System.Collections.Generic;

namespace Calrito.Dts
{
	/// <summary> 
	/// Implemenation for DtsDbFunctionNodeGroups objects. 
	/// </summary> 
	internal class DtsDbFunctionNodeGroupsImpl : MappedObject, DtsDbFunctionNodeGroups
	{
		/// <summary>
		/// A zero handle marks a wrapper that was never bound or has been disposed. Every native
		/// call below passes this value as it stands.
		/// </summary>
		protected IntPtr m_dtsHandle = IntPtr.Zero;

		public DtsDbFunctionNodeGroupsImpl(IntPtr handle)
		{
			this.Handle = handle;
			// Registration ties the native handle to this wrapper in the mapper. Only Dispose or
			// the finalizer undoes it.
			DTS_ObjectMapper.registerObject(this.Handle, this);
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing)
		{
			// The zero check turns a second Dispose, or a finalizer run after Dispose, into a
			// no-op. Only the mapper entry is removed here; this class makes no native release
			// call.
			if (Handle != IntPtr.Zero)
			{
				DTS_ObjectMapper.unregisterObject(this.Handle);
				Handle = IntPtr.Zero;
			}
		}

		~DtsDbFunctionNodeGroupsImpl()
		{
			this.Dispose(false);
		}


		/// <summary>
		/// Internal Handle.
		/// </summary>
		public IntPtr Handle
		{
			set { m_dtsHandle = value; }
			get { return m_dtsHandle; }
		}

		/// <summary> 
		/// Gets the Function Node Group at the specified index. 
		/// </summary> 
		/// <param name="index">Index (0..count - 1). </param> 
		/// <returns>Function Node Group. </returns>
		public MCDDbFunctionNodeGroup GetItemByIndex(System.UInt32 index)
		{
			GC.KeepAlive(this);

			ObjectInfo_Struct outvar = new ObjectInfo_Struct();

			// A non-zero return is a native error object. In that case outvar is not read, and the
			// error becomes a managed exception.
			IntPtr exceptionHandle = CSWrap.CSNIDTS_DtsDbFunctionNodeGroups_getItemByIndex(this.Handle, index, out outvar);
			
			if (exceptionHandle != IntPtr.Zero)
			{
				throw DTS_ObjectMapper.createException(exceptionHandle);
			}

			// The as cast yields null instead of throwing when the mapper builds an object of
			// another type.
			return DTS_ObjectMapper.createObject(outvar.m_handle, outvar.m_type) as DtsDbFunctionNodeGroup;
		}

		/// <summary> 
		/// Gets the Function Node Group at the specified name. 
		/// </summary> 
		/// <param name="name">Name. </param> 
		/// <returns>Function Node Group. </returns>
		public MCDDbFunctionNodeGroup GetItemByName(System.String name)
		{
			GC.KeepAlive(this);

			ObjectInfo_Struct outvar = new ObjectInfo_Struct();

			IntPtr exceptionHandle = CSWrap.CSNIDTS_DtsDbFunctionNodeGroups_getItemByName(this.Handle, name, out outvar);
			
			if (exceptionHandle != IntPtr.Zero)
			{
				throw DTS_ObjectMapper.createException(exceptionHandle);
			}

			return DTS_ObjectMapper.createObject(outvar.m_handle, outvar.m_type) as DtsDbFunctionNodeGroup;
		}

		/// <summary> 
		/// Gets all item names. The indices are in the range [0..count -1]. 
		/// </summary> 
		/// <returns>array of names.</returns>
		public System.String[] Names 
		{
			get
			{
				GC.KeepAlive(this);

				StringArray_Struct outvar = new StringArray_Struct();

				IntPtr exceptionHandle = CSWrap.CSNIDTS_DtsNamedCollection_getNames(this.Handle, out outvar);
			
				if (exceptionHandle != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(exceptionHandle);
				}
			
				return outvar.ToStringArray();
			}
		}

		/// <summary> 
		/// Gets the count. 
		/// </summary> 
		/// <returns>Count.</returns>
		public System.UInt32 Count 
		{
			get
			{
				GC.KeepAlive(this);

				System.UInt32 outvar;

				IntPtr exceptionHandle = CSWrap.CSNIDTS_DtsCollection_getCount(this.Handle, out outvar);

				if (exceptionHandle != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(exceptionHandle);
				}

				return outvar;
			}
		}

		/// <summary> 
		/// Gets the Function Node Group at the specified index. 
		/// </summary> 
		/// <param name="index">Index (0..count - 1). </param> 
		/// <returns>Function Node Group.</returns>
		public MCDObject GetObjectItemByIndex(System.UInt32 index)
		{
			GC.KeepAlive(this);

			ObjectInfo_Struct outvar = new ObjectInfo_Struct();

			IntPtr exceptionHandle = CSWrap.CSNIDTS_DtsCollection_getObjectItemByIndex(this.Handle, index, out outvar);

			if (exceptionHandle != IntPtr.Zero)
			{
				throw DTS_ObjectMapper.createException(exceptionHandle);
			}

			return DTS_ObjectMapper.createObject(outvar.m_handle, outvar.m_type) as DtsObject;
		}

		/// <summary> 
		/// Gets the Object Type. 
		/// </summary> 
		/// <returns>Object Type. </returns>
		public MCDObjectType ObjectType 
		{
			get
			{
				GC.KeepAlive(this);

				MCDObjectType outvar;

				IntPtr exceptionHandle = CSWrap.CSNIDTS_DtsObject_getObjectType(this.Handle, out outvar);

				if (exceptionHandle != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(exceptionHandle);
				}

				return outvar;
			}
		}

		/// <summary> 
		/// Gets the Object ID of the object. 
		/// </summary> 
		/// <returns>Object ID.</returns>
		public System.UInt32 ObjectID
		{
			get
			{
				GC.KeepAlive(this);

				System.UInt32 outvar;

				IntPtr exceptionHandle = CSWrap.CSNIDTS_DtsObject_getObjectID(this.Handle, out outvar);

				if (exceptionHandle != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(exceptionHandle);
				}

				return outvar; 
			}
		}

		/// <summary> 
		/// Gets the Function Node Groups as a list. 
		/// </summary> 
		/// <returns>List.</returns>
		public List<MCDDbFunctionNodeGroup> ToList()
		{
			List<MCDDbFunctionNodeGroup> list = new List<MCDDbFunctionNodeGroup>();

			// Count is a native call, so it is queried again on every iteration.
			for (System.UInt32 i = 0; i < Count; i++)
			{
				list.Add(GetItemByIndex(i));
			}
			return list;
		}

		/// <summary> 
		/// Gets the Function Node Groups as an array. 
		/// </summary> 
		/// <returns>Array.</returns>
		public MCDDbFunctionNodeGroup[] ToArray()
		{
			// The array is sized from one Count read, while the loop reads Count again on each
			// pass. The collection must keep its size during the copy. An empty collection gives a
			// zero-length array.
			MCDDbFunctionNodeGroup[] array = new MCDDbFunctionNodeGroup[Count];

			for (System.UInt32 i = 0; i < Count; i++)
			{
				array[i] = GetItemByIndex(i);
			}
			return array;
		}

		/// <summary> 
		/// Gets the enumerator. 
		/// </summary> 
		/// <returns>Enumerator.</returns>
		public IEnumerator GetEnumerator()
		{
			return new DtsDbFunctionNodeGroupsEnumerator(this);
		}

		/// <summary>
		/// Class that implements the enumerator.
		/// </summary>
		private class DtsDbFunctionNodeGroupsEnumerator : IEnumerator
		{
			private DtsDbFunctionNodeGroupsImpl m_classList;
			private Int32 m_index;
			
			public DtsDbFunctionNodeGroupsEnumerator(DtsDbFunctionNodeGroupsImpl classList)
			{
				this.m_classList = classList;
				// Starts before the first item, so MoveNext must be called before Current is read.
				this.m_index = -1;
			}
			public void Reset()
			{
				this.m_index = -1;
			}
			
			public object Current
			{
				// Each read fetches a fresh wrapper; nothing is cached. Read before the first
				// MoveNext or after Reset, the cast turns -1 into 4294967295, which is outside
				// 0..count-1.
				get { return m_classList.GetItemByIndex((UInt32)m_index); }
			}
			
			public bool MoveNext()
			{
				m_index++;
				
				// Int32 and UInt32 are both widened to long here, so the comparison stays correct.
				// With Count 0 the first call returns false, and later calls keep returning false.
				if (m_index >= m_classList.Count)
				{
					return false;
				}
				return true;
			}
		}
	}
}
