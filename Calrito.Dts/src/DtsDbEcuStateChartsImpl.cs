//=============================================================================
// CSDtsDbEcuStateChartsImpl
//
// Description:
//   Diagnostic Database Ecu State Charts Implementation
//=============================================================================
using System.Collections.Generic;
using System.Collections;
namespace Calrito.Dts {
	/// <summary>
	/// Holds no items itself. Every lookup, whether by index, name or semantic, is a native call
	/// whose returned handle is wrapped through the mapper.
	/// </summary>
	internal class DtsDbEcuStateChartsImpl : MappedObject, DtsDbEcuStateCharts {
		public DtsDbEcuStateChartsImpl (System.IntPtr handle)
		{
			Handle = handle;
			// Registers under the handle. Dispose unregisters the same key and zeroes Handle, so a
			// second Dispose does nothing.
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
			// The disposing flag is not consulted, so the finalizer path does exactly the same
			// unregister.
			if (Handle != System.IntPtr.Zero) {
				DTS_ObjectMapper.unregisterObject (Handle);
				Handle = System.IntPtr.Zero;
			}
		}
	
		~ DtsDbEcuStateChartsImpl ()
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
		public MCDDbEcuStateChart GetItemByIndex (uint index)
		{
			System.GC.KeepAlive (this);

			ObjectInfo_Struct getReturn = new ObjectInfo_Struct ();

			// The index goes to the native call unchecked, and any error it reports is thrown.
			System.IntPtr error = CSWrap.CSNIDTS_DtsDbEcuStateCharts_getItemByIndex (Handle,
		index, out getReturn);
			if (error != System.IntPtr.Zero)
				throw DTS_ObjectMapper.createException (error);

			// If the wrapper built for the returned type tag is not a DtsDbEcuStateChart, the
			// as-cast gives null.
			return DTS_ObjectMapper.createObject (getReturn.m_handle,
	getReturn.m_type) as DtsDbEcuStateChart;
		}
	
		public MCDDbEcuStateChart GetItemByName (string name)
		{
			System.GC.KeepAlive (this);

			ObjectInfo_Struct getReturn = new ObjectInfo_Struct ();

			// The name is passed through unchanged, and a rejected lookup comes back as an error
			// pointer.
			System.IntPtr error = CSWrap.CSNIDTS_DtsDbEcuStateCharts_getItemByName (Handle,
		name, out getReturn);
			if (error != System.IntPtr.Zero)
				throw DTS_ObjectMapper.createException (error);

			return DTS_ObjectMapper.createObject (getReturn.m_handle,
	getReturn.m_type) as DtsDbEcuStateChart;
		}
	
		public MCDDbEcuStateChart GetItemBySemanticAttribute (string semantic)
		{
			System.GC.KeepAlive (this);

			ObjectInfo_Struct getReturn = new ObjectInfo_Struct ();

			// Looks an item up by its semantic value through a native function specific to this
			// collection. Failure is thrown in the same way as the other lookups.
			System.IntPtr error = CSWrap.CSNIDTS_DtsDbEcuStateCharts_getItemBySemanticAttribute (Handle,
		semantic, out getReturn);
			if (error != System.IntPtr.Zero)
				throw DTS_ObjectMapper.createException (error);

			return DTS_ObjectMapper.createObject (getReturn.m_handle,
	getReturn.m_type) as DtsDbEcuStateChart;
		}

		public string[] Semantics {
			get {
				System.GC.KeepAlive(this);

				StringArray_Struct getReturn = new StringArray_Struct();

				// Uses a native function specific to this collection. ToStringArray converts the
				// result to a managed array.
				System.IntPtr error = CSWrap.CSNIDTS_DtsDbEcuStateCharts_getSemantics(Handle, out getReturn);
				if (error != System.IntPtr.Zero)
					throw DTS_ObjectMapper.createException(error);

				return getReturn.ToStringArray ();
			}
		}
	
        public string[] Names
        {
            get
            {
                System.GC.KeepAlive(this);

                StringArray_Struct getReturn = new StringArray_Struct();

                // Uses the generic named-collection function shared with other collection
                // wrappers.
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

                // Each read is a native call, and the enumerator and conversion loops below read
                // it repeatedly.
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

			// Returns the same kind of item as GetItemByIndex but typed as the base DtsObject.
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
		/// Iterates by index and fetches every element through GetItemByIndex, with no snapshot
		/// kept.
		/// </summary>
		private class DtsDbEcuStateChartsEnumerator : System.Collections.IEnumerator {
			private DtsDbEcuStateChartsImpl m_classList;
			int m_index;
			
			public DtsDbEcuStateChartsEnumerator (DtsDbEcuStateChartsImpl classList)
			{
				m_classList = classList;
				// The position starts one before the first element, so the first MoveNext lands on
				// 0.
				m_index = -1;
			}

			public void Reset ()
			{
				m_index = -1;
			}

			public object Current {
				get {
					// Every read of Current makes a fresh native lookup.
					return m_classList.GetItemByIndex ((uint)m_index);
				}
			}

			public bool MoveNext ()
			{
				m_index = m_index + 1;
				// Count is re-read on every call, and the int and uint operands are compared as
				// long. With Count 3, indices 0, 1 and 2 return true and 3 returns false.
				if (m_index >= m_classList.Count) {
					return false;
				}
				return true;
			}
		}
		

		public System.Collections.Generic.List<MCDDbEcuStateChart> ToList()
		{
			List<MCDDbEcuStateChart> coll = new List <MCDDbEcuStateChart>();
			// Count is read again on each pass, so an empty collection gives an empty list.
			for (uint t=0;t<Count;t++) {
				coll.Add(GetItemByIndex (t));
			}
			return coll;
		}

		public MCDDbEcuStateChart[] ToArray()
		{
			// The array size comes from one read of Count, and the loop condition reads Count
			// again on each pass.
			MCDDbEcuStateChart[] coll = new MCDDbEcuStateChart[(int)Count];
			for (uint t=0;t<Count;t++) {
				coll[(int)t] = GetItemByIndex (t);
			}
			return coll;
		}

		public System.Collections.IEnumerator GetEnumerator()
		{
			// Each call returns a new enumerator that starts before the first element.
			return new DtsDbEcuStateChartsEnumerator (this);
		}
	}
}
