/*
 * Wraps a native environment data connector handle. It exposes the response parameter and the
 * environment data description the connector links to, along with the common database and naming
 * properties. Each getter passes this.Handle to one native function, throws the exception
 * DTS_ObjectMapper builds from a non-zero error pointer, and otherwise converts the out structure
 * into a managed wrapper, string or number. The constructor registers the wrapper in
 * DTS_ObjectMapper under its handle, and Dispose or the finalizer removes that entry once.
 */
namespace Calrito.Dts {
	using System;

	internal class DtsDbEnvDataConnectorImpl : MappedObject, DtsDbEnvDataConnector {

		#region Fields
		/// <summary>
		/// The handle holds zero until the constructor sets it and again after Dispose. Every
		/// native call in this class passes its current value.
		/// </summary>
		protected IntPtr m_dtsHandle = IntPtr.Zero;
		#endregion

		#region Constructors
		public DtsDbEnvDataConnectorImpl(IntPtr handle) {
			Handle = handle;
			// Registering under the handle links the native handle to this wrapper in
			// DTS_ObjectMapper. The entry stays until Dispose or the finalizer unregisters it.
			DTS_ObjectMapper.registerObject(Handle, this);
		}
		public void Dispose() {
			Dispose(true);
			// Suppressing finalization after an explicit Dispose avoids a finalizer pass that
			// would only find a zero handle.
			GC.SuppressFinalize(this);
		}
		protected virtual void Dispose(bool disposing) {
			// The zero check makes Dispose idempotent, so a second call or a later finalizer skips
			// unregisterObject.
			if (Handle != IntPtr.Zero) {
				DTS_ObjectMapper.unregisterObject(Handle);
				Handle = IntPtr.Zero;
			}
		}
		/// <summary>
		/// This finalizer is reached only if Dispose was not called. It unregisters the handle so
		/// the mapper entry does not outlive the wrapper.
		/// </summary>
		~DtsDbEnvDataConnectorImpl() {
			Dispose(false);
		}
		#endregion

		#region Properties
		public IntPtr Handle { get { return m_dtsHandle; } set { m_dtsHandle = value; } }
		#endregion

		#region MappedObject Methods

		#region DtsDbEnvDataConnector Methods
		public MCDDbResponseParameter DbEnvData { get {
			GC.KeepAlive(this);
			ObjectInfo_Struct ret; ret = new ObjectInfo_Struct();

			// The native function returns the linked parameter as a handle plus a type code in
			// ret. It is read only when err is zero.
			IntPtr err = CSWrap.CSNIDTS_DtsDbEnvDataConnector_getDbEnvData(this.Handle, out ret);
			if (err != IntPtr.Zero) {
				throw DTS_ObjectMapper.createException(err);
			}
	
			// The as cast gives null instead of an exception if the wrapper built from the type
			// code is not a DtsDbResponseParameter.
			return DTS_ObjectMapper.createObject(ret.m_handle, ret.m_type) as DtsDbResponseParameter;
		}}

		public MCDDbEnvDataDesc DbEnvDataDesc { get {
			GC.KeepAlive(this);
			ObjectInfo_Struct ret; ret = new ObjectInfo_Struct();

			IntPtr err = CSWrap.CSNIDTS_DtsDbEnvDataConnector_getDbEnvDataDesc(this.Handle, out ret);
			if (err != IntPtr.Zero) {
				throw DTS_ObjectMapper.createException(err);
			}
	
			// These are the same steps as DbEnvData, but the returned wrapper is cast to
			// DtsDbEnvDataDesc.
			return DTS_ObjectMapper.createObject(ret.m_handle, ret.m_type) as DtsDbEnvDataDesc;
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
	
			// makeString converts the native string structure into a managed string. The other
			// string getters in this file end the same way.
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

		public uint StringID { get {
			GC.KeepAlive(this);
			uint ret;
			// StringID is written straight into the uint out parameter, so no conversion step
			// follows.
			IntPtr err = CSWrap.CSNIDTS_DtsNamedObject_getStringID(this.Handle, out ret);
			if (err != IntPtr.Zero) {
				throw DTS_ObjectMapper.createException(err);
			}
			return ret;
		}}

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
			// ObjectType and ObjectID use the generic object functions, which take any handle, not
			// only connector handles.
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
