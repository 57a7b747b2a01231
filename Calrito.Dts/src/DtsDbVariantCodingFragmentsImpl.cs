/*
 * Wraps a native collection of coding fragments that is addressed by a handle. It offers lookup by
 * index or by name, the count, the name list and enumeration. Nothing is cached: Count, each item
 * and each enumeration step go back to native code, and a failed call throws the exception built
 * from its error return. The nested enumerator, ToList and ToArray all go through GetItemByIndex,
 * so items come back in index order from 0 to Count minus 1. The constructor registers the
 * instance with DTS_ObjectMapper, and Dispose or the finalizer undoes that.
 */
namespace Calrito.Dts
{
	class DtsDbVariantCodingFragmentsImpl : MappedObject, DtsDbVariantCodingFragments
	{
		#region IEnumerable implementation

		/// <summary>
		/// Holds only the owning collection and a position. It reads Count live, so if the count
		/// changes during iteration, the stopping point changes with it.
		/// </summary>
		private class DtsDbVariantCodingFragmentsEnumerator : System.Collections.IEnumerator
		{
			private DtsDbVariantCodingFragmentsImpl m_classList = null;
			private int m_index = 0;

			public DtsDbVariantCodingFragmentsEnumerator(DtsDbVariantCodingFragmentsImpl classList)
			{
				m_classList = classList;
				// position just before the first element so that first MoveNext brings us to the first element
				m_index = -1; 
			}
			#region IEnumerator implementation

			public void Reset()
			{
				m_index = -1;
			}             
			#endregion
			
			#region IEnumerator implementation

			/// <summary>
			/// Each read makes a fresh native lookup for the current index, so reading Current
			/// twice makes two native calls.
			/// </summary>
			public object Current {
				get {
					return (m_classList.GetItemByIndex((uint)m_index));
				}
			}

			/// <summary>
			/// With Count 2, the index goes from -1 to 0 (true), then to 1 (true), then to 2
			/// (false); further calls keep incrementing and keep returning false.
			/// </summary>
			public bool MoveNext()
			{
				m_index++;
				if (m_index >= m_classList.Count)
				{
					return false;
				}
				return true;
			}
			#endregion
		}
		#endregion

		/// <summary>
/// Handle to the native MCD object
/// </summary>
protected System.IntPtr m_dtsHandle = System.IntPtr.Zero;
		
		
		public DtsDbVariantCodingFragmentsImpl(System.IntPtr handle)
		{
			Handle = handle;
			DTS_ObjectMapper.registerObject(Handle, this);
		}

		public void Dispose()
		{
			Dispose(true);
			System.GC.SuppressFinalize(this);
		}
		
		protected virtual void Dispose(bool disposing)
		{
			if (Handle != System.IntPtr.Zero)
			{
				DTS_ObjectMapper.unregisterObject(Handle);
				Handle = System.IntPtr.Zero;
			}
		}
		
		~DtsDbVariantCodingFragmentsImpl()
		{
			Dispose(false);
		}
	
		public System.IntPtr Handle
		{
			get { return m_dtsHandle; }
			set { m_dtsHandle = value; }
		}
		
		/// <summary>
		/// A native failure, including any index the native side rejects, throws; a success whose
		/// created object is not a fragment returns null because of the as cast.
		/// </summary>
		public Calrito.Dts.DtsDbVariantCodingFragment GetItemByIndex(uint index)
		{
			System.GC.KeepAlive(this);
			Calrito.Dts.ObjectInfo_Struct pTmpResult = new Calrito.Dts.ObjectInfo_Struct();
			System.IntPtr nRetVal = Calrito.Dts.CSWrap.CSNIDTS_DtsDbVariantCodingFragments_getItemByIndex(Handle, index, out pTmpResult);
			if (nRetVal != System.IntPtr.Zero)
			{
				throw DTS_ObjectMapper.createException(nRetVal);
			}
			Calrito.Dts.DtsDbVariantCodingFragment dtsReturn = DTS_ObjectMapper.createObject(pTmpResult.m_handle, pTmpResult.m_type) as Calrito.Dts.DtsDbVariantCodingFragment;
			return dtsReturn;
		}
		
		/// <summary>
		/// The name is marshalled to native code as given, so matching rules such as case are
		/// applied there and not here.
		/// </summary>
		public Calrito.Dts.DtsDbVariantCodingFragment GetItemByName(string name)
		{
			System.GC.KeepAlive(this);
			Calrito.Dts.ObjectInfo_Struct pTmpResult = new Calrito.Dts.ObjectInfo_Struct();
			System.IntPtr nRetVal = Calrito.Dts.CSWrap.CSNIDTS_DtsDbVariantCodingFragments_getItemByName(Handle, name, out pTmpResult);
			if (nRetVal != System.IntPtr.Zero)
			{
				throw DTS_ObjectMapper.createException(nRetVal);
			}
			Calrito.Dts.DtsDbVariantCodingFragment dtsReturn = DTS_ObjectMapper.createObject(pTmpResult.m_handle, pTmpResult.m_type) as Calrito.Dts.DtsDbVariantCodingFragment;
			return dtsReturn;
		}

		public string[] Names
		{
			get
			{
				System.GC.KeepAlive(this);
				Calrito.Dts.StringArray_Struct pTmpResult = new Calrito.Dts.StringArray_Struct();
				System.IntPtr nRetVal = Calrito.Dts.CSWrap.CSNIDTS_DtsNamedCollection_getNames(Handle, out pTmpResult);
				if (nRetVal != System.IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(nRetVal);
				}
				string[] pResult = pTmpResult.ToStringArray();
				return pResult;
			}
		}
		
		public uint Count
		{
			get
			{
				System.GC.KeepAlive(this);
				uint pTmpResult;
				System.IntPtr nRetVal = Calrito.Dts.CSWrap.CSNIDTS_DtsCollection_getCount(Handle, out pTmpResult);
				if (nRetVal != System.IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(nRetVal);
				}
				return pTmpResult;
			}
		}
		
		/// <summary>
		/// Uses the same pattern through the generic collection entry point, and the item is typed
		/// only as an MCDObject.
		/// </summary>
		public Calrito.Dts.MCDObject GetObjectItemByIndex(uint index)
		{
			System.GC.KeepAlive(this);
			Calrito.Dts.ObjectInfo_Struct pTmpResult = new Calrito.Dts.ObjectInfo_Struct();
			System.IntPtr nRetVal = Calrito.Dts.CSWrap.CSNIDTS_DtsCollection_getObjectItemByIndex(Handle, index, out pTmpResult);
			if (nRetVal != System.IntPtr.Zero)
			{
				throw DTS_ObjectMapper.createException(nRetVal);
			}
			Calrito.Dts.DtsObject dtsReturn = DTS_ObjectMapper.createObject(pTmpResult.m_handle, pTmpResult.m_type) as Calrito.Dts.DtsObject;
			return dtsReturn;
		}
		
		public Calrito.Dts.MCDObjectType ObjectType
		{
			get
			{
				System.GC.KeepAlive(this);
				Calrito.Dts.MCDObjectType pTmpResult;
				System.IntPtr nRetVal = Calrito.Dts.CSWrap.CSNIDTS_DtsObject_getObjectType(Handle, out pTmpResult);
				if (nRetVal != System.IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(nRetVal);
				}
				return pTmpResult;
			}
		}

		public uint ObjectID
		{
			get
			{
				System.GC.KeepAlive(this);
				uint pTmpResult;
				System.IntPtr nRetVal = Calrito.Dts.CSWrap.CSNIDTS_DtsObject_getObjectID(Handle, out pTmpResult);
				if (nRetVal != System.IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(nRetVal);
				}
				return pTmpResult;
			}
		}


		#region IEnumerable implementation

		public System.Collections.Generic.List<Calrito.Dts.DtsDbVariantCodingFragment> ToList()
		{			System.Collections.Generic.List<Calrito.Dts.DtsDbVariantCodingFragment> list = new System.Collections.Generic.List<Calrito.Dts.DtsDbVariantCodingFragment>();
			// Count is read again on every loop test, so with 3 items this makes four Count calls
			// and three item calls.
			for (uint i = 0; i < Count; i++)
			{
				list.Add(GetItemByIndex(i));
			}
			return list;
		}

		/// <summary>
		/// Sizes the array from one Count read; the loop then fills indices 0 to Count minus 1 and
		/// reads Count again on every test.
		/// </summary>
		public Calrito.Dts.DtsDbVariantCodingFragment[] ToArray()
		{			Calrito.Dts.DtsDbVariantCodingFragment[] array = new Calrito.Dts.DtsDbVariantCodingFragment[Count];
			for (uint i = 0; i < Count; i++)
			{
				array[i] = GetItemByIndex(i);
			}
			return array;
		}

		/// <summary>
		/// Each call returns a new enumerator starting before the first item, so separate loops
		/// keep separate positions.
		/// </summary>
		public System.Collections.IEnumerator GetEnumerator()
		{
			return new DtsDbVariantCodingFragmentsImpl.DtsDbVariantCodingFragmentsEnumerator(this);
		}             
		#endregion
	}
}
