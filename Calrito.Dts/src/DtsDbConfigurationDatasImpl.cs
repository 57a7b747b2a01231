using System;
using System.Collections.Generic;

namespace Calrito.Dts
{
	#region Class DtsDbConfigurationDatasImpl
	/// <summary>
	/// Is a collection of ConfigurationDatas. It implements the interface DtsDbConfigurationDatas.
	/// </summary>
	internal class DtsDbConfigurationDatasImpl : MappedObject,DtsDbConfigurationDatas
	{
		/// <summary>
		/// Zero is the disposed or unattached state that Dispose checks for.
		/// </summary>
		protected IntPtr m_dtsHandle = IntPtr.Zero;
		public DtsDbConfigurationDatasImpl(IntPtr handle)
		{
			Handle = handle;
			// The handle is the registration key, and Dispose unregisters under the same value.
			DTS_ObjectMapper.registerObject(Handle, this);
		}
        /// <summary>
        /// Releases all resources allocated by this object.
        /// </summary>
        public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
        /// <summary>
        /// Releases all resources allocated by this object.
        /// </summary>
        /// <param name="disposing">specifies if called by Dispose or Finalize</param>		
        protected virtual void Dispose(bool disposing)
		{
			// Check to see if Dispose has already been called.
			if(Handle!=IntPtr.Zero)
			{
				// unregister from object mapper
				DTS_ObjectMapper.unregisterObject(Handle);
				// set handle to zero
				Handle=IntPtr.Zero;

				return;
			}
		}

		~DtsDbConfigurationDatasImpl()
		{
			Dispose(false);
		}
        /// <summary>Specifies the handle to the native object</summary>
		public IntPtr Handle
		{
			set { m_dtsHandle=value;}
			get { return m_dtsHandle;}
		}

		#region DTS Source code for methods
		/// <summary>
		/// Gets a ConfigurationData within the MCD-Database by its index.
		/// </summary>
		public MCDDbConfigurationData GetItemByIndex(UInt32 index)
		{
			GC.KeepAlive(this);
			ObjectInfo_Struct objOut = new ObjectInfo_Struct();

			// There is no range check here. Any index, including one at or past Count, goes
			// straight to the native call, and only a nonzero result produces an exception.
			IntPtr hr = CSWrap.CSNIDTS_DtsDbConfigurationDatas_getItemByIndex(
				Handle, index, out objOut);
															
			// check error
			if (hr != IntPtr.Zero)
			{
				throw DTS_ObjectMapper.createException(hr);
			}

			return DTS_ObjectMapper.createObject(objOut.m_handle, objOut.m_type) as DtsDbConfigurationData;;
		}
		/// <summary>
		/// Gets a ConfigurationData within the MCD-Database by its short name.
		/// </summary>
		/// <param name="name">ShortName</param>
		public MCDDbConfigurationData GetItemByName(String name)
		{
			GC.KeepAlive(this);
			ObjectInfo_Struct objOut = new ObjectInfo_Struct();

			// The name is passed through without checks. Matching is done entirely by the native
			// call.
			IntPtr hr = CSWrap.CSNIDTS_DtsDbConfigurationDatas_getItemByName(
				Handle, name, out objOut);
															
			// check error
			if (hr != IntPtr.Zero)
			{
				throw DTS_ObjectMapper.createException(hr);
			}

			return DTS_ObjectMapper.createObject(objOut.m_handle, objOut.m_type) as DtsDbConfigurationData;;
		}
		#endregion

		#region DTS Source code for attributes

		/// <summary>
		/// Holds the names of the object. Sorted the same way as the items are. 
		/// </summary>
		public String[] Names
		{
			get 
			{
				GC.KeepAlive(this);
				StringArray_Struct value = new StringArray_Struct();
				IntPtr hr = CSWrap.CSNIDTS_DtsNamedCollection_getNames(
					Handle, out value);
															
				// check error
				if (hr != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(hr);
				}

				return value.ToStringArray();
			}
		}
		#endregion

		#region DTS Source code for common attributes

		/// <summary>
		/// Holds the number of items in the collection. 
		/// </summary>
		public uint Count
		{
			get 
			{
				GC.KeepAlive(this);
				uint value;
				IntPtr hr = CSWrap.CSNIDTS_DtsCollection_getCount(
					Handle, out value);
															
				// check error
				if (hr != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(hr);
				}

				return value;
			}
		}
		#endregion

		#region DTS Source code for common methods
		/// <summary>
		/// Returns an item of this collection with the given index. (Obsolete: Use the index operator [] instead) 
		/// </summary>
		/// <param name="index">Index</param>
		public MCDObject GetObjectItemByIndex(UInt32 index)
		{
			GC.KeepAlive(this);
			ObjectInfo_Struct objOut = new ObjectInfo_Struct();

			IntPtr hr = CSWrap.CSNIDTS_DtsCollection_getObjectItemByIndex(
				Handle, index, out objOut);
															
			// check error
			if (hr != IntPtr.Zero)
			{
				throw DTS_ObjectMapper.createException(hr);
			}

			return DTS_ObjectMapper.createObject(objOut.m_handle, objOut.m_type) as DtsObject;;
		}
		#endregion

		#region DTS Source code for common attributes

		/// <summary>
		/// Specifies the type of this object. 
		/// </summary>
		public MCDObjectType ObjectType
		{
			get 
			{
				GC.KeepAlive(this);
				MCDObjectType value;
				IntPtr hr = CSWrap.CSNIDTS_DtsObject_getObjectType(
					Handle, out value);
															
				// check error
				if (hr != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(hr);
				}

				return value;
			}
		}
		/// <summary>
		/// Specifies the object ID of the object. 
		/// </summary>
		public uint ObjectID
		{
			get 
			{
				GC.KeepAlive(this);
				uint value;
				IntPtr hr = CSWrap.CSNIDTS_DtsObject_getObjectID(
					Handle, out value);
															
				// check error
				if (hr != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(hr);
				}

				return value;
			}
		}
		#endregion

		#region Additional Code
		/// <summary>
		/// Creates a generic list of <see cref="MCDDbConfigurationData"/>
		/// </summary>    
		/// <returns>List of objects of type <see cref="MCDDbConfigurationData"/></returns>    
		public System.Collections.Generic.List<MCDDbConfigurationData> ToList()
		{
			System.Collections.Generic.List<MCDDbConfigurationData> elements = 
				new System.Collections.Generic.List<MCDDbConfigurationData>();
			// Count is re-read on every pass. For N items that is N+1 native count calls plus N
			// item calls. An empty collection costs one Count call and yields an empty list.
			for (uint i = 0; i < Count; ++i)
			{
				elements.Add(GetItemByIndex(i));
			}
			return elements;
		}

		/// <summary>
		/// Creates an array of <see cref="MCDDbConfigurationData"/>
		/// </summary>
		/// <returns>Array of objects of type <see cref="MCDDbConfigurationData"/></returns>    
		public MCDDbConfigurationData[] ToArray()
		{
			// Count is read once for the array length and again on every pass. The loop relies on
			// both reads agreeing.
			MCDDbConfigurationData[] elements = new MCDDbConfigurationData[Count];
			for (uint i = 0; i < Count; ++i)
			{
				elements[i] = GetItemByIndex(i);
			}
			return elements;
		}
		#endregion

		/// <summary>
		/// Implements the iterator pattern for DtsDbConfigurationDatas.
		/// </summary>
		/// <returns>An IEnumerator for this class</returns>
		public System.Collections.IEnumerator GetEnumerator()
		{
			return new DtsDbConfigurationDatasEnumerator(this);
		}
		/// <summary>
		/// An IEnumerator Class for member DtsDbConfigurationDatas
		/// </summary>
		class DtsDbConfigurationDatasEnumerator : System.Collections.IEnumerator
		{
			private DtsDbConfigurationDatasImpl m_classList;
			private int m_index;

			public DtsDbConfigurationDatasEnumerator(DtsDbConfigurationDatasImpl classList)
			{
				m_classList = classList;
				// A value of -1 means the enumerator is positioned before the first item, so
				// MoveNext must be called before Current.
				m_index = -1;
			}

			public void Reset()
			{
				m_index=-1;
			}
			public object Current
			{
				// Each access to Current makes a fresh native lookup. At index -1 the cast to uint
				// passes 4294967295.
				get { return m_classList.GetItemByIndex((uint)m_index);}
			}

			public bool MoveNext()
			{
				// The index is incremented before the comparison, so the first call moves from -1
				// to 0. Past the end, each further call keeps increasing the index.
				m_index++;
				// Comparing an int with a uint widens both to long, so no sign wraparound occurs.
				// Count is fetched natively on every call.
				if(m_index>=m_classList.Count)
					return false;
				return true;
			}
		}


	}
	#endregion

}
