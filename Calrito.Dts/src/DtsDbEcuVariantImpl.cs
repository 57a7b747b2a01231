/*
 * Wraps one native ECU variant handle in a managed object and exposes its database properties by
 * forwarding each getter to a matching native function. The constructor stores the handle and
 * registers this wrapper with DTS_ObjectMapper under it, and Dispose or the finalizer unregisters
 * it and zeroes the handle. Every getter follows the same pattern: it calls the native function
 * with the handle and an out structure, throws the exception built from any non-zero error
 * pointer, and then converts the structure into a managed string, number or wrapper object.
 */
namespace Calrito.Dts {
	using System;

	internal class DtsDbEcuVariantImpl : MappedObject, DtsDbEcuVariant {

		#region Fields
		/// <summary>
		/// Zero means no native object is attached. Dispose tests for zero before unregistering, so
		/// the unregister step runs at most once.
		/// </summary>
		protected IntPtr m_dtsHandle = IntPtr.Zero;
		#endregion

		#region Constructors
		public DtsDbEcuVariantImpl(IntPtr handle) {
			Handle = handle;
			// Handle is set first so that the mapper entry is keyed by the same handle that
			// Dispose later passes to unregisterObject.
			DTS_ObjectMapper.registerObject(Handle, this);
		}
		public void Dispose() {
			Dispose(true);
			// After Dispose has run, finalization is not needed: the handle is already zero, so
			// Dispose(false) would do nothing.
			GC.SuppressFinalize(this);
		}
		protected virtual void Dispose(bool disposing) {
			// Because of this guard, repeated Dispose calls, or a finalizer run after Dispose, are
			// harmless: the second call sees zero and skips unregisterObject.
			if (Handle != IntPtr.Zero) {
				DTS_ObjectMapper.unregisterObject(Handle);
				Handle = IntPtr.Zero;
			}
		}
		/// <summary>
		/// This finalizer runs only when Dispose was never called, because Dispose suppresses
		/// finalization. It still removes the mapper entry in that case.
		/// </summary>
		~DtsDbEcuVariantImpl() {
			Dispose(false);
		}
		#endregion

		#region Properties
		public IntPtr Handle { get { return m_dtsHandle; } set { m_dtsHandle = value; } }
		#endregion

		#region MappedObject Methods

		#region DtsDbEcuVariant Methods
		public MCDDbEcuBaseVariant DbEcuBaseVariant { get {
			GC.KeepAlive(this);
			ObjectInfo_Struct ret; ret = new ObjectInfo_Struct();

			// The native call fills ret with a handle and a type code. The code treats any
			// non-zero err as a failure and does not read ret then.
			IntPtr err = CSWrap.CSNIDTS_DtsDbEcuVariant_getDbEcuBaseVariant(this.Handle, out ret);
			if (err != IntPtr.Zero) {
				throw DTS_ObjectMapper.createException(err);
			}
	
			// createObject turns the handle and type code into a wrapper. The as cast gives null
			// rather than throwing if that wrapper is not a DtsDbEcuBaseVariant.
			return DTS_ObjectMapper.createObject(ret.m_handle, ret.m_type) as DtsDbEcuBaseVariant;
		}}

		#endregion

		#region DtsDbEcu Methods
		public MCDDbLocations DbLocations { get {
			GC.KeepAlive(this);
			ObjectInfo_Struct ret; ret = new ObjectInfo_Struct();

			IntPtr err = CSWrap.CSNIDTS_DtsDbEcu_getDbLocations(this.Handle, out ret);
			if (err != IntPtr.Zero) {
				throw DTS_ObjectMapper.createException(err);
			}
	
			return DTS_ObjectMapper.createObject(ret.m_handle, ret.m_type) as DtsDbLocations;
		}}

		#endregion

		#region DtsDbObject Methods
		public string LongNameID { get {
			GC.KeepAlive(this);
			String_Struct ret; ret = new String_Struct();

			IntPtr err = CSWrap.CSNIDTS_DtsDbObject_getLongNameID(this.Handle, out ret);
			if (err != IntPtr.Zero) {
				throw DTS_ObjectMapper.createException(err);
			}
	
			// makeString converts the native string structure in ret into a managed string.
			// DescriptionID, UniqueObjectIdentifier, DatabaseFile and the three name properties
			// below repeat this step.
			return ret.makeString();
		}}

		public string DescriptionID { get {
			GC.KeepAlive(this);
			String_Struct ret; ret = new String_Struct();

			IntPtr err = CSWrap.CSNIDTS_DtsDbObject_getDescriptionID(this.Handle, out ret);
			if (err != IntPtr.Zero) {
				throw DTS_ObjectMapper.createException(err);
			}
	
			return ret.makeString();
		}}

		public string UniqueObjectIdentifier { get {
			GC.KeepAlive(this);
			String_Struct ret; ret = new String_Struct();

			IntPtr err = CSWrap.CSNIDTS_DtsDbObject_getUniqueObjectIdentifier(this.Handle, out ret);
			if (err != IntPtr.Zero) {
				throw DTS_ObjectMapper.createException(err);
			}
	
			return ret.makeString();
		}}

		public string DatabaseFile { get {
			GC.KeepAlive(this);
			String_Struct ret; ret = new String_Struct();

			IntPtr err = CSWrap.CSNIDTS_DtsDbObject_getDatabaseFile(this.Handle, out ret);
			if (err != IntPtr.Zero) {
				throw DTS_ObjectMapper.createException(err);
			}
	
			return ret.makeString();
		}}

		#endregion

		#region DtsNamedObject Methods
		public string Description { get {
			GC.KeepAlive(this);
			String_Struct ret; ret = new String_Struct();

			IntPtr err = CSWrap.CSNIDTS_DtsNamedObject_getDescription(this.Handle, out ret);
			if (err != IntPtr.Zero) {
				throw DTS_ObjectMapper.createException(err);
			}
	
			return ret.makeString();
		}}

		public string ShortName { get {
			GC.KeepAlive(this);
			String_Struct ret; ret = new String_Struct();

			IntPtr err = CSWrap.CSNIDTS_DtsNamedObject_getShortName(this.Handle, out ret);
			if (err != IntPtr.Zero) {
				throw DTS_ObjectMapper.createException(err);
			}
	
			return ret.makeString();
		}}

		public string LongName { get {
			GC.KeepAlive(this);
			String_Struct ret; ret = new String_Struct();

			IntPtr err = CSWrap.CSNIDTS_DtsNamedObject_getLongName(this.Handle, out ret);
			if (err != IntPtr.Zero) {
				throw DTS_ObjectMapper.createException(err);
			}
	
			return ret.makeString();
		}}

		/// <summary>
		/// Numeric values come back directly through the out parameter, so no conversion step
		/// follows the error check.
		/// </summary>
		public uint StringID { get {
			GC.KeepAlive(this);
			uint ret;
			IntPtr err = CSWrap.CSNIDTS_DtsNamedObject_getStringID(this.Handle, out ret);
			if (err != IntPtr.Zero) {
				throw DTS_ObjectMapper.createException(err);
			}
			return ret;
		}}

		#endregion

		#region DtsObject Methods
		/// <summary>
		/// ObjectType and ObjectID call the generic object functions with this handle, the same
		/// calls the collection wrappers make.
		/// </summary>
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

		#endregion
	}
}
