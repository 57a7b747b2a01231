/*
 * Exposes a native collection of vehicle information entries as a managed collection. Every native
 * accessor follows the same steps. It passes Handle to a CSWrap function. A nonzero returned
 * pointer becomes a thrown exception through DTS_ObjectMapper.createException. Returned
 * handle/type pairs become managed objects through DTS_ObjectMapper.createObject. The constructor
 * registers the instance with the mapper under its handle, and Dispose unregisters it. ToList,
 * ToArray and the nested enumerator all walk indices from 0 up to Count and fetch each entry
 * through GetItemByIndex.
 */
namespace Calrito.Dts {
	using System;
	using System.Collections.Generic;
	using System.Collections;
	internal class DtsDbVehicleInformationsImpl : MappedObject, DtsDbVehicleInformations {
	
	
    /// <summary>
    /// Native handle of the wrapped collection; IntPtr.Zero marks an instance that has been
    /// disposed, which is what Dispose tests.
    /// </summary>
    protected IntPtr m_dtsHandle = IntPtr.Zero;
    public DtsDbVehicleInformationsImpl(IntPtr handle)
    {
      Handle = handle;
      // Registers this wrapper under its handle; Dispose undoes this with unregisterObject once
      // the handle is nonzero.
      DTS_ObjectMapper.registerObject(Handle, this);
    }
    /// <summary>
    /// Destroys the underlying native object. If you do not call Dispose, the CLR 
    /// will call the dispose at an undetermined point in time.
    /// </summary>
    public void Dispose()
    {
      Dispose(true);
      // Skips the finalizer, since Dispose(true) has already zeroed Handle and a later
      // Dispose(false) would find nothing to do.
      GC.SuppressFinalize(this);
    }
    protected virtual void Dispose(bool disposing)
    {
      // A zero handle makes repeat calls a no-op, so Dispose can be called any number of times.
      if (Handle != IntPtr.Zero) {
        //destroy this object
        //unsubscribe at C++ object to allow deletion
        DTS_ObjectMapper.unregisterObject(Handle);
        Handle = IntPtr.Zero;
      }
    }
    ~DtsDbVehicleInformationsImpl()
    {
      Dispose(false);
    }
    public IntPtr Handle {
      get{
        return m_dtsHandle;
      }
      set{
        m_dtsHandle = value;
      }
    }
			
			
			
				public MCDDbVehicleInformation GetItemByIndex(uint index) {
					GC.KeepAlive(this);
					ObjectInfo_Struct objectInfo_Struct;
					objectInfo_Struct = new ObjectInfo_Struct();
					IntPtr excptPtr = CSWrap.CSNIDTS_DtsDbVehicleInformations_getItemByIndex(
						Handle, 
						index,
						out objectInfo_Struct
					);
					// A nonzero return is a native exception object; it is turned into a managed
					// exception and thrown, and objectInfo_Struct is then ignored.
					if (excptPtr != IntPtr.Zero) {
						throw DTS_ObjectMapper.createException(excptPtr);
					}
					// The `as` cast yields null when the mapped object is not a
					// DtsDbVehicleInformation.
					return DTS_ObjectMapper.createObject(objectInfo_Struct.m_handle, objectInfo_Struct.m_type) as Calrito.Dts.DtsDbVehicleInformation;
				}
			
				public MCDDbVehicleInformation GetItemByName(string name) {
					GC.KeepAlive(this);
					ObjectInfo_Struct objectInfo_Struct;
					objectInfo_Struct = new ObjectInfo_Struct();
					IntPtr excptPtr = CSWrap.CSNIDTS_DtsDbVehicleInformations_getItemByName(
						Handle, 
						name,
						out objectInfo_Struct
					);
					if (excptPtr != IntPtr.Zero) {
						throw DTS_ObjectMapper.createException(excptPtr);
					}
					return DTS_ObjectMapper.createObject(objectInfo_Struct.m_handle, objectInfo_Struct.m_type) as Calrito.Dts.DtsDbVehicleInformation;
				}
			
				public string[] Names { get {
					GC.KeepAlive(this);
					StringArray_Struct stringArray_Struct;
					stringArray_Struct = new StringArray_Struct();
					IntPtr excptPtr = CSWrap.CSNIDTS_DtsNamedCollection_getNames(
						Handle, 
						out stringArray_Struct
					);
					if (excptPtr != IntPtr.Zero) {
						throw DTS_ObjectMapper.createException(excptPtr);
					}
					// The native string array is converted into a managed string[] only after the
					// call succeeded.
					return stringArray_Struct.ToStringArray();
				}}
			
				public uint Count { get {
					GC.KeepAlive(this);
					uint uintReturn;
					IntPtr excptPtr = CSWrap.CSNIDTS_DtsCollection_getCount(
						Handle, 
						out uintReturn
					);
					if (excptPtr != IntPtr.Zero) {
						throw DTS_ObjectMapper.createException(excptPtr);
					}
					return uintReturn;
				}}
			
				public MCDObject GetObjectItemByIndex(uint index) {
					GC.KeepAlive(this);
					ObjectInfo_Struct objectInfo_Struct;
					objectInfo_Struct = new ObjectInfo_Struct();
					IntPtr excptPtr = CSWrap.CSNIDTS_DtsCollection_getObjectItemByIndex(
						Handle, 
						index,
						out objectInfo_Struct
					);
					if (excptPtr != IntPtr.Zero) {
						throw DTS_ObjectMapper.createException(excptPtr);
					}
					return DTS_ObjectMapper.createObject(objectInfo_Struct.m_handle, objectInfo_Struct.m_type) as Calrito.Dts.DtsObject;
				}
			
				public MCDObjectType ObjectType { get {
					GC.KeepAlive(this);
					MCDObjectType enumReturn;
					IntPtr excptPtr = CSWrap.CSNIDTS_DtsObject_getObjectType(
						Handle, 
						out enumReturn
					);
					if (excptPtr != IntPtr.Zero) {
						throw DTS_ObjectMapper.createException(excptPtr);
					}
					return enumReturn;
				}}
			
				public uint ObjectID { get {
					GC.KeepAlive(this);
					uint uintReturn;
					IntPtr excptPtr = CSWrap.CSNIDTS_DtsObject_getObjectID(
						Handle, 
						out uintReturn
					);
					if (excptPtr != IntPtr.Zero) {
						throw DTS_ObjectMapper.createException(excptPtr);
					}
					return uintReturn;
				}}
			
			
			
			
			
			
			public List<MCDDbVehicleInformation> ToList() {
				List<MCDDbVehicleInformation> rv = new List<MCDDbVehicleInformation>();
				// Count is read again on every pass, so a collection of 3 items costs 4 Count
				// calls plus 3 GetItemByIndex calls.
				for (uint i = 0; i < Count; i++) rv.Add(GetItemByIndex(i));
				return rv;
			}
			public MCDDbVehicleInformation[] ToArray() {
				// The array length comes from one read of Count, while the loop condition reads
				// Count again on each pass.
				MCDDbVehicleInformation[] rv = new MCDDbVehicleInformation[Count];
				for (uint i = 0; i < Count; i++) rv[i] = GetItemByIndex(i);
				return rv;
			}
			public IEnumerator GetEnumerator() { return new DtsDbVehicleInformationsEnumerator(this); }
			/// <summary>
			/// Non-generic enumerator that holds only an index and fetches each item from the
			/// native collection on demand, so nothing is cached between calls.
			/// </summary>
			private class DtsDbVehicleInformationsEnumerator : IEnumerator {
				private DtsDbVehicleInformationsImpl m_classList;
				private int m_index;
				public DtsDbVehicleInformationsEnumerator(DtsDbVehicleInformationsImpl classList) {
					// An index of -1 means before the first item, so the first MoveNext lands on
					// 0.
					m_classList = classList; m_index = -1;
				}
				public void Reset() { m_index = -1; }
				public Object Current
				{
					// Each read of Current makes a new native lookup; before the first MoveNext,
					// the index -1 is passed as 4294967295.
					get { return m_classList.GetItemByIndex((uint)m_index); }
				}

				public bool MoveNext()
				{
					m_index++;
					// The int index is compared with the uint Count as a long; with 3 items,
					// MoveNext returns true for indices 0, 1 and 2 and false at 3.
					if(m_index >= m_classList.Count) return false;
					return true;
				}
			}
	}
}
