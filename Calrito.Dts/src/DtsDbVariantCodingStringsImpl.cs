/*
 * Wraps a native collection of variant coding strings that is addressed by a handle. Items can be
 * reached by index, by name, through the name list or by enumeration. Each member calls a CSWrap
 * function with the handle and reads the result from an out parameter. A non-zero return becomes a
 * thrown exception through DTS_ObjectMapper.createException. Item results are handle and type
 * pairs that createObject turns into wrappers. ToList, ToArray and the nested enumerator all walk
 * indices 0 to Count minus 1 through GetItemByIndex, and they re-read Count from native code as
 * they go.
 */
namespace Calrito.Dts
{
	class DtsDbVariantCodingStringsImpl : MappedObject, DtsDbVariantCodingStrings
	{
		#region IEnumerable implementation

		/// <summary>
		/// Keeps a reference to the collection and a signed position that starts at -1, and reads
		/// the collection live on every step.
		/// </summary>
		private class DtsDbVariantCodingStringsEnumerator : System.Collections.IEnumerator
		{
			private DtsDbVariantCodingStringsImpl m_classList = null;
			private int m_index = 0;

			public DtsDbVariantCodingStringsEnumerator(DtsDbVariantCodingStringsImpl classList)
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
			/// Not cached: every read calls GetItemByIndex for the current position, which means
			/// one native call per read.
			/// </summary>
			public object Current {
				get {
					return (m_classList.GetItemByIndex((uint)m_index));
				}
			}

			/// <summary>
			/// With Count 0, the first call moves the index from -1 to 0 and returns false right
			/// away, so an empty collection yields nothing.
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
		
		
		public DtsDbVariantCodingStringsImpl(System.IntPtr handle)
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
		
		~DtsDbVariantCodingStringsImpl()
		{
			Dispose(false);
		}
	
		public System.IntPtr Handle
		{
			get { return m_dtsHandle; }
			set { m_dtsHandle = value; }
		}
		
		/// <summary>
		/// Throws on a non-zero native return; otherwise it returns the created object, or null if
		/// that object is not a DtsDbVariantCodingString.
		/// </summary>
		public Calrito.Dts.DtsDbVariantCodingString GetItemByIndex(uint index)
		{
			System.GC.KeepAlive(this);
			Calrito.Dts.ObjectInfo_Struct pTmpResult = new Calrito.Dts.ObjectInfo_Struct();
			System.IntPtr nRetVal = Calrito.Dts.CSWrap.CSNIDTS_DtsDbVariantCodingStrings_getItemByIndex(Handle, index, out pTmpResult);
			if (nRetVal != System.IntPtr.Zero)
			{
				throw DTS_ObjectMapper.createException(nRetVal);
			}
			Calrito.Dts.DtsDbVariantCodingString dtsReturn = DTS_ObjectMapper.createObject(pTmpResult.m_handle, pTmpResult.m_type) as Calrito.Dts.DtsDbVariantCodingString;
			return dtsReturn;
		}
		
		/// <summary>
		/// The name goes to native code unchanged, and a failed lookup surfaces as the exception
		/// built from the error return.
		/// </summary>
		public Calrito.Dts.DtsDbVariantCodingString GetItemByName(string name)
		{
			System.GC.KeepAlive(this);
			Calrito.Dts.ObjectInfo_Struct pTmpResult = new Calrito.Dts.ObjectInfo_Struct();
			System.IntPtr nRetVal = Calrito.Dts.CSWrap.CSNIDTS_DtsDbVariantCodingStrings_getItemByName(Handle, name, out pTmpResult);
			if (nRetVal != System.IntPtr.Zero)
			{
				throw DTS_ObjectMapper.createException(nRetVal);
			}
			Calrito.Dts.DtsDbVariantCodingString dtsReturn = DTS_ObjectMapper.createObject(pTmpResult.m_handle, pTmpResult.m_type) as Calrito.Dts.DtsDbVariantCodingString;
			return dtsReturn;
		}

		/// <summary>
		/// ToStringArray converts the StringArray_Struct into a new managed array on each read of
		/// this property.
		/// </summary>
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
		/// Uses the generic collection entry point and returns the item typed as an MCDObject
		/// instead of a coding string.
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

		public System.Collections.Generic.List<Calrito.Dts.DtsDbVariantCodingString> ToList()
		{			System.Collections.Generic.List<Calrito.Dts.DtsDbVariantCodingString> list = new System.Collections.Generic.List<Calrito.Dts.DtsDbVariantCodingString>();
			// The loop test calls Count each time, so with 2 items this makes three Count calls
			// and two item calls.
			for (uint i = 0; i < Count; i++)
			{
				list.Add(GetItemByIndex(i));
			}
			return list;
		}

		/// <summary>
		/// The array length comes from one Count read, and the loop then re-reads Count while
		/// filling indices from 0 upward.
		/// </summary>
		public Calrito.Dts.DtsDbVariantCodingString[] ToArray()
		{			Calrito.Dts.DtsDbVariantCodingString[] array = new Calrito.Dts.DtsDbVariantCodingString[Count];
			for (uint i = 0; i < Count; i++)
			{
				array[i] = GetItemByIndex(i);
			}
			return array;
		}

		/// <summary>
		/// Each call returns a fresh enumerator positioned before the first item.
		/// </summary>
		public System.Collections.IEnumerator GetEnumerator()
		{
			return new DtsDbVariantCodingStringsImpl.DtsDbVariantCodingStringsEnumerator(this);
		}             
		#endregion
	}
}
