using System;
using System.Collections;
using System.Collections.Generic;

namespace Calrito.Dts
{
	/// <summary> 
	/// Implemenation for DtsDbFunctionNodes objects. 
	/// </summary> 
	internal class DtsDbFunctionNodesImpl : MappedObject, DtsDbFunctionNodes
	{
		/// <summary>
		/// A zero handle marks an unbound or disposed wrapper. It is passed to every native call
		/// without a check.
		/// </summary>
		protected IntPtr m_dtsHandle = IntPtr.Zero;

		public DtsDbFunctionNodesImpl(IntPtr handle)
		{
			this.Handle = handle;
			// The mapper keeps this wrapper under its handle until Dispose or the finalizer
			// unregisters it.
			DTS_ObjectMapper.registerObject(this.Handle, this);
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing)
		{
			// Because of this check, Dispose may run more than once. Only the mapper entry is
			// dropped.
			if (Handle != IntPtr.Zero)
			{
				DTS_ObjectMapper.unregisterObject(this.Handle);
				Handle = IntPtr.Zero;
			}
		}

		~DtsDbFunctionNodesImpl()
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
		/// Gets the Function Node at the specified index. 
		/// </summary> 
		/// <param name="index">Index (0..count - 1). </param> 
		/// <returns>Function Node.</returns>
		public MCDDbFunctionNode GetItemByIndex(System.UInt32 index)
		{
			GC.KeepAlive(this);

			ObjectInfo_Struct outvar = new ObjectInfo_Struct();

			// A non-zero result is a native error; outvar is left unread and the error is thrown
			// as a managed exception.
			IntPtr exceptionHandle = CSWrap.CSNIDTS_DtsDbFunctionNodes_getItemByIndex(this.Handle, index, out outvar);
			
			if (exceptionHandle != IntPtr.Zero)
			{
				throw DTS_ObjectMapper.createException(exceptionHandle);
			}

			// If the mapper returns another type, the as cast gives null.
			return DTS_ObjectMapper.createObject(outvar.m_handle, outvar.m_type) as DtsDbFunctionNode;
		}

		/// <summary> 
		/// Gets the Function Node at the specified name. 
		/// </summary> 
		/// <param name="name">Name. </param> 
		/// <returns>Function Node. </returns>
		public MCDDbFunctionNode GetItemByName(System.String name)
		{
			GC.KeepAlive(this);

			ObjectInfo_Struct outvar = new ObjectInfo_Struct();

			IntPtr exceptionHandle = CSWrap.CSNIDTS_DtsDbFunctionNodes_getItemByName(this.Handle, name, out outvar);
			
			if (exceptionHandle != IntPtr.Zero)
			{
				throw DTS_ObjectMapper.createException(exceptionHandle);
			}

			return DTS_ObjectMapper.createObject(outvar.m_handle, outvar.m_type) as DtsDbFunctionNode;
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

				// Names uses the shared named-collection entry point on the same handle as the
				// typed lookups.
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
		/// Gets the Function Node at the specified index. 
		/// </summary> 
		/// <param name="index">Index (0..count - 1). </param> 
		/// <returns>Function Node.</returns>
		public MCDObject GetObjectItemByIndex(System.UInt32 index)
		{
			GC.KeepAlive(this);

			ObjectInfo_Struct outvar = new ObjectInfo_Struct();

			// Same index range as GetItemByIndex, but the generic collection entry point is used
			// and the result is typed only as an object.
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
		/// Gets the Function Nodes as a list. 
		/// </summary> 
		/// <returns>List.</returns>
		public List<MCDDbFunctionNode> ToList()
		{
			List<MCDDbFunctionNode> list = new List<MCDDbFunctionNode>();

			// Count is re-read from native code on each pass. An empty collection returns an empty
			// list.
			for (System.UInt32 i = 0; i < Count; i++)
			{
				list.Add(GetItemByIndex(i));
			}
			return list;
		}

		/// <summary> 
		/// Gets the Function Nodes as an array. 
		/// </summary> 
		/// <returns>Array.</returns>
		public MCDDbFunctionNode[] ToArray()
		{
			// The array length comes from one Count read, while the loop reads Count again each
			// time, so the size must not change during the copy.
			MCDDbFunctionNode[] array = new MCDDbFunctionNode[Count];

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
			return new DtsDbFunctionNodesEnumerator(this);
		}

		/// <summary>
		/// Class that implements the enumerator.
		/// </summary>
		private class DtsDbFunctionNodesEnumerator : IEnumerator
		{
			private DtsDbFunctionNodesImpl m_classList;
			private Int32 m_index;
			
			public DtsDbFunctionNodesEnumerator(DtsDbFunctionNodesImpl classList)
			{
				this.m_classList = classList;
				// Positioned before the first item, as IEnumerator requires.
				this.m_index = -1;
			}
			public void Reset()
			{
				this.m_index = -1;
			}
			
			public object Current
			{
				// A fresh lookup on each read. Before the first MoveNext, the cast of -1 passes
				// 4294967295, which is outside 0..count-1.
				get { return m_classList.GetItemByIndex((UInt32)m_index); }
			}
			
			public bool MoveNext()
			{
				m_index++;
				
				// Both sides widen to long, so signed and unsigned compare correctly. Count 0 ends
				// enumeration on the first call.
				if (m_index >= m_classList.Count)
				{
					return false;
				}
				return true;
			}
		}
	}
}
