using System;
using System.Collections;
namespace Calrito.Dts
{
	/// <summary>
	/// Managed view of a native collection of function DiagComConnectors. Count, names and items
	/// are re-queried from the native side on every access.
	/// </summary>
	internal class DtsDbFunctionDiagComConnectorsImpl : MappedObject , DtsDbFunctionDiagComConnectors
	{
		protected System.IntPtr m_dtsHandle = System.IntPtr.Zero;

		public DtsDbFunctionDiagComConnectorsImpl(System.IntPtr handle)
		{
			// registerObject reads Handle, so the field must be assigned before this call.
			this.Handle = handle;

			//registers the handle with the object mapper
			DTS_ObjectMapper.registerObject(Handle, this);
		}

		public void Dispose()
		{
			Dispose(true);
			System.GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Disposes the object instance.
		/// Destroys the stored handle and set it to zero.
		/// Finally unregisters the object from the ObjectMapper
		/// </summary>
		/// <param name="disposing"></param>
		protected virtual void Dispose(bool disposing)
		{
            // Once Handle is zero, further Dispose calls do nothing. Explicit and finalizer calls
            // behave the same because disposing is ignored.
            if (Handle != System.IntPtr.Zero)
            {
                // The entry is found by handle, so it must be removed before the field is reset to
                // zero.
                DTS_ObjectMapper.unregisterObject(Handle);
                Handle = System.IntPtr.Zero;
            }
        }

        /// <summary>
		/// Disposes the object instance.
		/// Destroys the stored handle and set it to zero.
		/// Finally unregisters the object from the ObjectMapper
		/// </summary>
        ~DtsDbFunctionDiagComConnectorsImpl()
        {
            Dispose(false);
        }

        /// <summary>
        /// Returns handle of object instance.
        /// </summary>
        public System.IntPtr Handle
        {
            get { return m_dtsHandle; }
            set { m_dtsHandle = value; }
        }

        #region DtsDbFunctionDiagComConnectors Members

        /// <summary>
        /// Returns a specific item of the list of DB Function DiagComConnectors by its index.
        /// </summary>
        /// <param name="index">index of required element</param>
        public MCDDbFunctionDiagComConnector GetItemByIndex(uint index)
		{
			System.GC.KeepAlive(this);
					ObjectInfo_Struct _item = new ObjectInfo_Struct();
			// The index goes to the native side unchanged, and range checking happens there. A
			// reported failure surfaces as an exception.
			System.IntPtr exceptionObject = CSWrap.CSNIDTS_DtsDbFunctionDiagComConnectors_getItemByIndex(Handle, index, out _item);
			if (exceptionObject != System.IntPtr.Zero)
			{
				throw DTS_ObjectMapper.createException(exceptionObject);
			}
			return DTS_ObjectMapper.createObject(_item.m_handle, _item.m_type) as DtsDbFunctionDiagComConnector;
		}

		/// <summary>
		/// With this method an item can be retrieved by its short name.
		/// </summary>
		/// <param name="name">short name of required element</param>
		public MCDDbFunctionDiagComConnector GetItemByName(System.String name)
		{
			System.GC.KeepAlive(this);
					ObjectInfo_Struct _item = new ObjectInfo_Struct();
			// Any failure the native side reports for this name is thrown. A null return means
			// only that the mapped object was of another type.
			System.IntPtr exceptionObject = CSWrap.CSNIDTS_DtsDbFunctionDiagComConnectors_getItemByName(Handle, name, out _item);
			if (exceptionObject != System.IntPtr.Zero)
			{
				throw DTS_ObjectMapper.createException(exceptionObject);
			}
			return DTS_ObjectMapper.createObject(_item.m_handle, _item.m_type) as DtsDbFunctionDiagComConnector;
		}


		#endregion


		#region DtsNamedCollection Members

		/// <summary>
		/// Returns the list of names of the contained objects.
		/// </summary>
		public string[] Names
		{
			get
			{
				System.GC.KeepAlive(this);
				StringArray_Struct _names;
				System.IntPtr exceptionObject = CSWrap.CSNIDTS_DtsNamedCollection_getNames(Handle, out _names);
				if (exceptionObject != System.IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(exceptionObject);
				}
				// A new managed array is built from the native result on every read.
				return _names.ToStringArray();
			}
		}


		#endregion


		#region DtsCollection Members

		/// <summary>
		/// Returns the count of items in the list.
		/// </summary>
		public uint Count
		{
			get
			{
				System.GC.KeepAlive(this);
				uint _count;
				System.IntPtr exceptionObject = CSWrap.CSNIDTS_DtsCollection_getCount(Handle, out _count);
				if (exceptionObject != System.IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(exceptionObject);
				}
				return _count;
			}
		}

		/// <summary>
		/// Returns a specific item of the list of DB Function DiagComConnectors by its index.
		/// </summary>
		/// <param name="index">index of required element</param>
		public MCDObject GetObjectItemByIndex(uint index)
		{
			System.GC.KeepAlive(this);
					ObjectInfo_Struct _item = new ObjectInfo_Struct();
			System.IntPtr exceptionObject = CSWrap.CSNIDTS_DtsCollection_getObjectItemByIndex(Handle, index, out _item);
			if (exceptionObject != System.IntPtr.Zero)
			{
				throw DTS_ObjectMapper.createException(exceptionObject);
			}
			// Cast to DtsObject only, so any mapped entry type is returned. The result is null if
			// the mapper returns nothing usable.
			return DTS_ObjectMapper.createObject(_item.m_handle, _item.m_type) as DtsObject;
		}


		#endregion


		#region DtsObject Members

		/// <summary>
		/// returns the object type
		/// </summary>
		public MCDObjectType ObjectType
		{
			get
			{
				System.GC.KeepAlive(this);
				MCDObjectType _type;
				System.IntPtr exceptionObject = CSWrap.CSNIDTS_DtsObject_getObjectType(Handle, out _type);
				if (exceptionObject != System.IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(exceptionObject);
				}
				return _type;
			}
		}

		/// <summary>
		/// returns unique id of object in the MCD database file
		/// </summary>
		public uint ObjectID
		{
			get
			{
				System.GC.KeepAlive(this);
				uint _objectID;
				System.IntPtr exceptionObject = CSWrap.CSNIDTS_DtsObject_getObjectID(Handle, out _objectID);
				if (exceptionObject != System.IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(exceptionObject);
				}
				return _objectID;
			}
		}


		#endregion

		#region Custom members

		/// <summary>
		/// Auxiliary method that converts the system collection to a System.Collections.Generic.List.
		/// </summary>
		public System.Collections.Generic.List<MCDDbFunctionDiagComConnector> ToList()
		{
			System.Collections.Generic.List<MCDDbFunctionDiagComConnector> lResult = new System.Collections.Generic.List<MCDDbFunctionDiagComConnector>();
			// Count is evaluated on each loop test. Five connectors cost 6 Count calls and 5 item
			// fetches.
			for (uint i = 0; i < Count; i++)
			{
				lResult.Add(GetItemByIndex(i));
			}
			return lResult;
		}

		/// <summary>
		/// Auxiliary method that converts the system collection to an array.
		/// </summary>
		public MCDDbFunctionDiagComConnector[] ToArray()
		{
			// Sized from one Count read, with Count read again on every loop test. Five connectors
			// cost 7 Count calls.
			MCDDbFunctionDiagComConnector[] lResult = new MCDDbFunctionDiagComConnector[this.Count];
			for (uint i = 0; i < Count; i++)
			{
				lResult[i] = GetItemByIndex(i);
			}
			return lResult;
		}

		/// <summary>
		/// implementation of .NET IEnumerable interface
		/// </summary>
		public System.Collections.IEnumerator GetEnumerator()
		{
			// Every enumerator keeps its own index, so nested or repeated loops each start from
			// the beginning.
			return new DtsDbFunctionDiagComConnectorsEnumerator(this);
		}

		/// <summary>
		/// implementation of .NET IEnumerator interface
		/// </summary>
		private class DtsDbFunctionDiagComConnectorsEnumerator : System.Collections.IEnumerator
		{
			private DtsDbFunctionDiagComConnectorsImpl m_classList;
			private int m_index;

			public DtsDbFunctionDiagComConnectorsEnumerator(DtsDbFunctionDiagComConnectorsImpl classList)
			{
				m_classList = classList;
				// The index starts at -1 so that the first MoveNext lands on item 0.
				m_index = -1;
			}

			public void Reset()
			{
				m_index = -1;
			}

			// Declare the Current property required by IEnumerator:
			public object Current
			{
				// Call this only after MoveNext has returned true. The item is fetched again
				// through the native call on every read.
				get { return m_classList.GetItemByIndex((uint)m_index); }
			}

			public bool MoveNext()
			{
				m_index = m_index + 1;
				// The comparison widens both sides to long, so -1 and large counts compare
				// correctly. Count is re-read on each step.
				if (m_index >= m_classList.Count)
					return false;
				return true;
			}

		}

		#endregion

	}
}
