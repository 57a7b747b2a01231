/*
 * Wraps a native collection of environment data connectors and offers index lookup, name lookup, a
 * Names list, Count, and conversion to list, array or enumerator. Each access goes to the native
 * side through this.Handle, and every returned handle is wrapped by DTS_ObjectMapper. Nothing is
 * stored locally, so repeated reads and enumeration see the collection as the native side reports
 * it at that moment. Construction registers the handle, and Dispose or the finalizer unregisters
 * it once and zeroes it.
 */
namespace Calrito.Dts {
	using System;
	using System.Collections;
	using System.Collections.Generic;

	internal class DtsDbEnvDataConnectorsImpl : MappedObject, DtsDbEnvDataConnectors {

		#region Fields
		protected IntPtr m_dtsHandle = IntPtr.Zero;
		#endregion

		#region Constructors
		public DtsDbEnvDataConnectorsImpl(IntPtr handle) {
			Handle = handle;
			// The mapper entry is keyed by the handle just stored, which is the same value Dispose
			// later removes.
			DTS_ObjectMapper.registerObject(Handle, this);
		}
		public void Dispose() {
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		protected virtual void Dispose(bool disposing) {
			// Once the handle is zeroed, later Dispose calls and the finalizer find nothing to
			// unregister.
			if (Handle != IntPtr.Zero) {
				DTS_ObjectMapper.unregisterObject(Handle);
				Handle = IntPtr.Zero;
			}
		}
		~DtsDbEnvDataConnectorsImpl() {
			Dispose(false);
		}
		#endregion

		#region Properties
		public IntPtr Handle { get { return m_dtsHandle; } set { m_dtsHandle = value; } }
		#endregion

		#region MappedObject Methods

		#region DtsDbEnvDataConnectors Methods
		public MCDDbEnvDataConnector GetItemByIndex(UInt32 index) {
			GC.KeepAlive(this);
			ObjectInfo_Struct ret; ret = new ObjectInfo_Struct();

			// The index is not range-checked here. Any native error for it becomes a thrown
			// exception via createException.
			IntPtr err = CSWrap.CSNIDTS_DtsDbEnvDataConnectors_getItemByIndex(this.Handle, index, out ret);
			if (err != IntPtr.Zero) {
				throw DTS_ObjectMapper.createException(err);
			}
	
			return DTS_ObjectMapper.createObject(ret.m_handle, ret.m_type) as DtsDbEnvDataConnector;
		}

		public MCDDbEnvDataConnector GetItemByName(string name) {
			GC.KeepAlive(this);
			ObjectInfo_Struct ret; ret = new ObjectInfo_Struct();

			// The name goes to the native lookup as given. A failing lookup is reported through
			// err and thrown.
			IntPtr err = CSWrap.CSNIDTS_DtsDbEnvDataConnectors_getItemByName(this.Handle, name, out ret);
			if (err != IntPtr.Zero) {
				throw DTS_ObjectMapper.createException(err);
			}
	
			return DTS_ObjectMapper.createObject(ret.m_handle, ret.m_type) as DtsDbEnvDataConnector;
		}
		#endregion

		#region DtsNamedCollection Methods
		public string[] Names { get {
			GC.KeepAlive(this);
			StringArray_Struct ret; ret = new StringArray_Struct();

			IntPtr err = CSWrap.CSNIDTS_DtsNamedCollection_getNames(this.Handle, out ret);
			if (err != IntPtr.Zero) {
				throw DTS_ObjectMapper.createException(err);
			}
	
			// ToStringArray converts the native string-array structure into a managed string[].
			return ret.ToStringArray();
		}}
		#endregion

		#region DtsCollection Methods
		public UInt32 Count { get {
			GC.KeepAlive(this);
			uint ret;
			IntPtr err = CSWrap.CSNIDTS_DtsCollection_getCount(this.Handle, out ret);
			if (err != IntPtr.Zero) {
				throw DTS_ObjectMapper.createException(err);
			}
			return ret;
		}}
		public MCDObject GetObjectItemByIndex(UInt32 index) {
			GC.KeepAlive(this);
			ObjectInfo_Struct ret; ret = new ObjectInfo_Struct();

			IntPtr err = CSWrap.CSNIDTS_DtsCollection_getObjectItemByIndex(this.Handle, index, out ret);
			if (err != IntPtr.Zero) {
				throw DTS_ObjectMapper.createException(err);
			}
	
			// This returns the item cast only to DtsObject, unlike GetItemByIndex, which casts to
			// DtsDbEnvDataConnector.
			return DTS_ObjectMapper.createObject(ret.m_handle, ret.m_type) as DtsObject;
		}
		#endregion

		#region DtsObject Methods
		public MCDObjectType ObjectType { get {
			GC.KeepAlive(this);
			MCDObjectType ret;
			IntPtr err = CSWrap.CSNIDTS_DtsObject_getObjectType(this.Handle, out ret);
			if (err != IntPtr.Zero) {
				throw DTS_ObjectMapper.createException(err);
			}
			return ret;
		}}

		public uint ObjectID { get {
			GC.KeepAlive(this);
			uint ret;
			IntPtr err = CSWrap.CSNIDTS_DtsObject_getObjectID(this.Handle, out ret);
			if (err != IntPtr.Zero) {
				throw DTS_ObjectMapper.createException(err);
			}
			return ret;
		}}

		#endregion

		#region MCDDbEnvDataConnectors Methods
		public List<MCDDbEnvDataConnector> ToList() {
			List<MCDDbEnvDataConnector> l = new List<MCDDbEnvDataConnector>();
			// The loop condition calls Count, a native call, on every pass. Four items mean five
			// Count calls and four item calls.
			for (UInt32 i = 0; i < this.Count; i++) {
				l.Add(this.GetItemByIndex(i));
			}
			return l;
		}

		public MCDDbEnvDataConnector[] ToArray() {
			// The array is sized by one Count read, and the loop then writes indices 0 to Count
			// minus 1. For example, Count 0 returns an empty array.
			MCDDbEnvDataConnector[] a = new MCDDbEnvDataConnector[this.Count];
			for (UInt32 i = 0; i < this.Count; i++) {
				a[i] = this.GetItemByIndex(i);
			}
			return a;
		}
		#endregion

		#region IEnumerable Methods
		private class DtsDbEnvDataConnectorsEnumerator : IEnumerator {
			DtsDbEnvDataConnectorsImpl m_classList;
			int m_index;

			public DtsDbEnvDataConnectorsEnumerator(DtsDbEnvDataConnectorsImpl classList) {
				m_classList = classList;
				// An index of -1 places the enumerator before the first item, so the first
				// MoveNext lands on 0.
				m_index = -1;
			}

			public void Reset() { m_index = -1; }

			public object Current {
				// Each read of Current calls GetItemByIndex again, so the item is fetched fresh
				// rather than remembered.
				get { return m_classList.GetItemByIndex((uint)m_index); }
			}

			public Boolean MoveNext() {
				m_index++;
				// For example, with Count 1, the first MoveNext moves to 0 and returns true, and
				// the second moves to 1 and returns false. The int-to-uint comparison is done in
				// long, so negative values compare correctly.
				if (m_index >= m_classList.Count) {
					return false;
				} else {
					return true;
				}
			}
		}

		public IEnumerator GetEnumerator() {
			return new DtsDbEnvDataConnectorsEnumerator(this);
		}
		#endregion
		#endregion
	}
}
