using System;
using System.Collections;
namespace Calrito.Dts
{
	/// <summary>
	/// Managed view of a native collection of functional groups. Each member queries the native
	/// side again, and nothing is cached here.
	/// </summary>
	internal class DtsDbFunctionalGroupsImpl : MappedObject , DtsDbFunctionalGroups
	{
		protected System.IntPtr m_dtsHandle = System.IntPtr.Zero;

		public DtsDbFunctionalGroupsImpl(System.IntPtr handle)
		{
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
            if (Handle != System.IntPtr.Zero)
            {
                DTS_ObjectMapper.unregisterObject(Handle);
                Handle = System.IntPtr.Zero;
            }
        }

        /// <summary>
		/// Disposes the object instance.
		/// Destroys the stored handle and set it to zero.
		/// Finally unregisters the object from the ObjectMapper
		/// </summary>
        ~DtsDbFunctionalGroupsImpl()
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

        #region DtsDbFunctionalGroups Members

        /// <summary>
        /// Returns a specific item of the list of functional groups by its index.
        /// </summary>
        /// <param name="index">index of required element</param>
        public MCDDbFunctionalGroup GetItemByIndex(uint index)
		{
			System.GC.KeepAlive(this);
					ObjectInfo_Struct _item = new ObjectInfo_Struct();
			// The index is passed unchanged. Range checking is left to the native side, and any
			// failure it reports is thrown as an exception.
			System.IntPtr exceptionObject = CSWrap.CSNIDTS_DtsDbFunctionalGroups_getItemByIndex(Handle, index, out _item);
			if (exceptionObject != System.IntPtr.Zero)
			{
				throw DTS_ObjectMapper.createException(exceptionObject);
			}
			return DTS_ObjectMapper.createObject(_item.m_handle, _item.m_type) as DtsDbFunctionalGroup;
		}

		/// <summary>
		/// With this method an item can be retrieved by its short name. 
		/// </summary>
		/// <param name="name">short name of required element</param>
		public MCDDbFunctionalGroup GetItemByName(System.String name)
		{
			System.GC.KeepAlive(this);
					ObjectInfo_Struct _item = new ObjectInfo_Struct();
			// The short name is passed as given. A reported failure is thrown, while a mapped
			// object of another type comes back as null.
			System.IntPtr exceptionObject = CSWrap.CSNIDTS_DtsDbFunctionalGroups_getItemByName(Handle, name, out _item);
			if (exceptionObject != System.IntPtr.Zero)
			{
				throw DTS_ObjectMapper.createException(exceptionObject);
			}
			return DTS_ObjectMapper.createObject(_item.m_handle, _item.m_type) as DtsDbFunctionalGroup;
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
				// The native string array is converted to a new managed array on every read of
				// Names.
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
		/// Returns a specific item of the list of functional groups by its index.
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
			// Typed only as DtsObject, so this works for any entry the mapper can build. It is
			// null if the result is not a DtsObject.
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
		public System.Collections.Generic.List<MCDDbFunctionalGroup> ToList()
		{
			System.Collections.Generic.List<MCDDbFunctionalGroup> lResult = new System.Collections.Generic.List<MCDDbFunctionalGroup>();
			// Count is a native query evaluated on every loop test. For 3 items that is 4 Count
			// calls and 3 GetItemByIndex calls.
			for (uint i = 0; i < Count; i++)
			{
				lResult.Add(GetItemByIndex(i));
			}
			return lResult;
		}

		/// <summary>
		/// Auxiliary method that converts the system collection to an array.
		/// </summary>
		public MCDDbFunctionalGroup[] ToArray()
		{
			// The array is sized by one Count read, and the loop reads Count again each time. For
			// 3 items that is 5 Count calls in total.
			MCDDbFunctionalGroup[] lResult = new MCDDbFunctionalGroup[this.Count];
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
			// Each call creates a new enumerator with its own index, so separate loops over the
			// same collection do not interfere.
			return new DtsDbFunctionalGroupsEnumerator(this);
		}

		/// <summary>
		/// implementation of .NET IEnumerator interface
		/// </summary>
		private class DtsDbFunctionalGroupsEnumerator : System.Collections.IEnumerator
		{
			private DtsDbFunctionalGroupsImpl m_classList;
			private int m_index;

			public DtsDbFunctionalGroupsEnumerator(DtsDbFunctionalGroupsImpl classList)
			{
				m_classList = classList;
				// Starts before the first item, so the first MoveNext moves to index 0.
				m_index = -1;
			}

			public void Reset()
			{
				m_index = -1;
			}

			// Declare the Current property required by IEnumerator:
			public object Current
			{
				// Valid only after MoveNext has returned true. Each read fetches the item again
				// through the native call and the mapper.
				get { return m_classList.GetItemByIndex((uint)m_index); }
			}

			public bool MoveNext()
			{
				m_index = m_index + 1;
				// The int index and uint Count are both widened to long for the comparison. Count
				// is read again on every step, so the end follows the current native count.
				if (m_index >= m_classList.Count)
					return false;
				return true;
			}

		}

		#endregion

	}
}
