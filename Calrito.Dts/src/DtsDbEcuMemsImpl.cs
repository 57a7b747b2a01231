//=============================================================================
// CSDtsDbEcuMemsImpl
//
// Description:
//   Diagnostic Database Ecu Memorys Implementation
//=============================================================================
using System.Collections.Generic;
using System.Collections;
namespace Calrito.Dts {
	/// <summary>
	/// Holds no items itself. Each lookup asks the native collection by index or name and wraps the
	/// handle it returns, so every access is a native round trip.
	/// </summary>
	internal class DtsDbEcuMemsImpl : MappedObject, DtsDbEcuMems {
		public DtsDbEcuMemsImpl (System.IntPtr handle)
		{
			Handle = handle;
			// Registers this wrapper under its handle. Dispose later unregisters the same key and
			// zeroes Handle, so a second Dispose does nothing.
			DTS_ObjectMapper.registerObject (Handle, this);
		}
		
	#region IDisposabled members
		public void Dispose ()
		{
			Dispose (true);
			System.GC.SuppressFinalize (this);
		}
	
		protected virtual void Dispose (bool disposing)
		{
			if (Handle != System.IntPtr.Zero) {
				DTS_ObjectMapper.unregisterObject (Handle);
				Handle = System.IntPtr.Zero;
			}
		}
	
		~ DtsDbEcuMemsImpl ()
		{
			Dispose (false);
		}
	#endregion
	
		// handle to the dts collection
		protected System.IntPtr m_dtsHandle = System.IntPtr.Zero;

		// Handle Property
		public System.IntPtr Handle {
			get {
				return m_dtsHandle;
			}
			set {
				m_dtsHandle = value;
			}
		}

		// Methods	
		public MCDDbEcuMem GetItemByIndex (uint index)
		{
			System.GC.KeepAlive (this);

			ObjectInfo_Struct getReturn = new ObjectInfo_Struct ();

			// No range check is done here. The index goes straight to the native call, and any
			// error it reports is thrown.
			System.IntPtr error = CSWrap.CSNIDTS_DtsDbEcuMems_getItemByIndex (Handle,
		index, out getReturn);
			if (error != System.IntPtr.Zero)
				throw DTS_ObjectMapper.createException (error);

			return DTS_ObjectMapper.createObject (getReturn.m_handle,
	getReturn.m_type) as DtsDbEcuMem;
		}
	
		public MCDDbEcuMem GetItemByName (string name)
		{
			System.GC.KeepAlive (this);

			ObjectInfo_Struct getReturn = new ObjectInfo_Struct ();

			// The name is passed through unchanged. A lookup the native side rejects comes back as
			// an error pointer and is thrown.
			System.IntPtr error = CSWrap.CSNIDTS_DtsDbEcuMems_getItemByName (Handle,
		name, out getReturn);
			if (error != System.IntPtr.Zero)
				throw DTS_ObjectMapper.createException (error);

			return DTS_ObjectMapper.createObject (getReturn.m_handle,
	getReturn.m_type) as DtsDbEcuMem;
		}
	
        public string[] Names
        {
            get
            {
                System.GC.KeepAlive(this);

                StringArray_Struct getReturn = new StringArray_Struct();

                // ToStringArray converts the native string-array struct into a managed array.
                System.IntPtr error = CSWrap.CSNIDTS_DtsNamedCollection_getNames(Handle, out getReturn);
                if (error != System.IntPtr.Zero)
                    throw DTS_ObjectMapper.createException(error);

                return getReturn.ToStringArray ();
            }
        }
        public uint Count
        {
            get
            {
                System.GC.KeepAlive(this);

                uint getReturn;

                // Each read is a separate native call. The loops and the enumerator below read
                // Count repeatedly, so each of them pays that cost every time.
                System.IntPtr error = CSWrap.CSNIDTS_DtsCollection_getCount(Handle, out getReturn);
                if (error != System.IntPtr.Zero)
                    throw DTS_ObjectMapper.createException(error);

                return getReturn;
            }
        }

        public MCDObject GetObjectItemByIndex (uint index)
		{
			System.GC.KeepAlive (this);

			ObjectInfo_Struct getReturn = new ObjectInfo_Struct ();

			System.IntPtr error = CSWrap.CSNIDTS_DtsCollection_getObjectItemByIndex (Handle, index, out getReturn);
			if (error != System.IntPtr.Zero)
				throw DTS_ObjectMapper.createException (error);

			// Gives the same kind of item as GetItemByIndex, but typed as the base DtsObject, for
			// callers that do not know the element type.
			return DTS_ObjectMapper.createObject (getReturn.m_handle, getReturn.m_type) as DtsObject;
		}
    
        public MCDObjectType ObjectType
        {
            get
            {
                System.GC.KeepAlive(this);

                MCDObjectType getReturn;

                System.IntPtr error = CSWrap.CSNIDTS_DtsObject_getObjectType(Handle, out getReturn);
                if (error != System.IntPtr.Zero)
                    throw DTS_ObjectMapper.createException(error);

                return getReturn;
            }
        }
        public uint ObjectID
        {
            get
            {
                System.GC.KeepAlive(this);

                uint getReturn;

                System.IntPtr error = CSWrap.CSNIDTS_DtsObject_getObjectID(Handle, out getReturn);
                if (error != System.IntPtr.Zero)
                    throw DTS_ObjectMapper.createException(error);

                return getReturn;
            }
        }


		/// <summary>
		/// Walks the collection by index and fetches every element through GetItemByIndex instead
		/// of holding a snapshot.
		/// </summary>
		private class DtsDbEcuMemsEnumerator : System.Collections.IEnumerator {
			private DtsDbEcuMemsImpl m_classList;
			int m_index;
			
			public DtsDbEcuMemsEnumerator (DtsDbEcuMemsImpl classList)
			{
				m_classList = classList;
				// Starting at -1 means the first MoveNext moves to index 0.
				m_index = -1;
			}

			public void Reset ()
			{
				m_index = -1;
			}

			public object Current {
				get {
					// Each read of Current makes a fresh native lookup for the current index.
					return m_classList.GetItemByIndex ((uint)m_index);
				}
			}

			public bool MoveNext ()
			{
				m_index = m_index + 1;
				// Count is re-read on every call. Comparing int with uint promotes both to long,
				// so -1 causes no wraparound. With Count 2, MoveNext moves to 0 and returns true,
				// moves to 1 and returns true, then moves to 2 and returns false.
				if (m_index >= m_classList.Count) {
					return false;
				}
				return true;
			}
		}
		

		public System.Collections.Generic.List<MCDDbEcuMem> ToList()
		{
			List<MCDDbEcuMem> coll = new List <MCDDbEcuMem>();
			// The loop condition re-reads Count on each pass. A Count of 0 gives an empty list.
			for (uint t=0;t<Count;t++) {
				coll.Add(GetItemByIndex (t));
			}
			return coll;
		}

		public MCDDbEcuMem[] ToArray()
		{
			// The array is sized from one read of Count, while the loop condition reads Count
			// again on each pass.
			MCDDbEcuMem[] coll = new MCDDbEcuMem[(int)Count];
			for (uint t=0;t<Count;t++) {
				coll[(int)t] = GetItemByIndex (t);
			}
			return coll;
		}

		public System.Collections.IEnumerator GetEnumerator()
		{
			// Each call returns a new enumerator positioned before the first element.
			return new DtsDbEcuMemsEnumerator (this);
		}
	}
}
