/*
 * Wraps a native collection of ECU variants and gives it managed list, array and enumerator
 * access. Items are fetched one at a time from the native side, by index or by name, and wrapped
 * through DTS_ObjectMapper. Nothing is cached, so each item access and each Count read is a fresh
 * native call. Lifetime follows the register-on-construct, unregister-on-dispose pattern: the
 * constructor registers the handle, and Dispose or the finalizer removes the entry once and zeroes
 * the handle.
 */
namespace Calrito.Dts {
	using System;
	using System.Collections;
	using System.Collections.Generic;

	internal class DtsDbEcuVariantsImpl : MappedObject, DtsDbEcuVariants {

		#region Fields
		protected IntPtr m_dtsHandle = IntPtr.Zero;
		#endregion

		#region Constructors
		public DtsDbEcuVariantsImpl(IntPtr handle) {
			Handle = handle;
			DTS_ObjectMapper.registerObject(Handle, this);
		}
		public void Dispose() {
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		protected virtual void Dispose(bool disposing) {
			if (Handle != IntPtr.Zero) {
				// Removing the mapper entry and zeroing the handle together stops a later Dispose
				// or finalizer from unregistering a second time.
				DTS_ObjectMapper.unregisterObject(Handle);
				Handle = IntPtr.Zero;
			}
		}
		~DtsDbEcuVariantsImpl() {
			Dispose(false);
		}
		#endregion

		#region Properties
		public IntPtr Handle { get { return m_dtsHandle; } set { m_dtsHandle = value; } }
		#endregion

		#region MappedObject Methods

		#region DtsDbEcuVariants Methods
		public MCDDbEcuVariant GetItemByIndex(UInt32 index) {
			GC.KeepAlive(this);
			ObjectInfo_Struct ret; ret = new ObjectInfo_Struct();

			// The index goes straight to the native call with no range check here. An unusable
			// index shows up only as whatever error the native side reports, which is thrown as an
			// exception.
			IntPtr err = CSWrap.CSNIDTS_DtsDbEcuVariants_getItemByIndex(this.Handle, index, out ret);
			if (err != IntPtr.Zero) {
				throw DTS_ObjectMapper.createException(err);
			}
	
			return DTS_ObjectMapper.createObject(ret.m_handle, ret.m_type) as DtsDbEcuVariant;
		}

		public MCDDbEcuVariant GetItemByName(string name) {
			GC.KeepAlive(this);
			ObjectInfo_Struct ret; ret = new ObjectInfo_Struct();

			// The name is passed through unchanged. Lookup, and any failure for a name that is not
			// present, happen in the native function and are reported through err.
			IntPtr err = CSWrap.CSNIDTS_DtsDbEcuVariants_getItemByName(this.Handle, name, out ret);
			if (err != IntPtr.Zero) {
				throw DTS_ObjectMapper.createException(err);
			}
	
			return DTS_ObjectMapper.createObject(ret.m_handle, ret.m_type) as DtsDbEcuVariant;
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
	
			// ToStringArray turns the native string-array structure into a managed string[].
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
	
			// Unlike GetItemByIndex, this returns the item cast only to the general DtsObject
			// type, so any wrapped object passes the cast.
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

		#region MCDDbEcuVariants Methods
		public List<MCDDbEcuVariant> ToList() {
			List<MCDDbEcuVariant> l = new List<MCDDbEcuVariant>();
			// Count is re-read on every loop test. A collection of 3 therefore costs 4 Count calls
			// plus 3 item calls, and an empty collection returns an empty list.
			for (UInt32 i = 0; i < this.Count; i++) {
				l.Add(this.GetItemByIndex(i));
			}
			return l;
		}

		public MCDDbEcuVariant[] ToArray() {
			// The array length comes from the first Count read. For example, Count 2 gives a
			// length-2 array that is filled at indices 0 and 1.
			MCDDbEcuVariant[] a = new MCDDbEcuVariant[this.Count];
			for (UInt32 i = 0; i < this.Count; i++) {
				a[i] = this.GetItemByIndex(i);
			}
			return a;
		}
		#endregion

		#region IEnumerable Methods
		private class DtsDbEcuVariantsEnumerator : IEnumerator {
			DtsDbEcuVariantsImpl m_classList;
			int m_index;

			public DtsDbEcuVariantsEnumerator(DtsDbEcuVariantsImpl classList) {
				m_classList = classList;
				// Starting at -1 means the first MoveNext moves to index 0, as IEnumerator
				// requires before Current is read.
				m_index = -1;
			}

			public void Reset() { m_index = -1; }

			public object Current {
				// Current fetches the item from the collection on every read instead of storing
				// it, so two reads make two native calls.
				get { return m_classList.GetItemByIndex((uint)m_index); }
			}

			public Boolean MoveNext() {
				m_index++;
				// The int index is compared with the uint Count after both are widened to long.
				// For example, with Count 2, MoveNext steps to 0 and returns true, to 1 and
				// returns true, then to 2 and returns false.
				if (m_index >= m_classList.Count) {
					return false;
				} else {
					return true;
				}
			}
		}

		public IEnumerator GetEnumerator() {
			return new DtsDbEcuVariantsEnumerator(this);
		}
		#endregion
		#endregion
	}
}
