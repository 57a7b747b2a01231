/*
 * Wraps a native environment data description handle and returns groups of response parameters,
 * either the common set or sets chosen by a numeric trouble code. Each method sends this.Handle,
 * plus the trouble code where one is taken, to a native function, and turns a non-zero error
 * pointer into a thrown exception. Otherwise it wraps the returned handle and type code through
 * DTS_ObjectMapper. The constructor registers the wrapper under its handle, and Dispose or the
 * finalizer unregisters it once and zeroes the handle. The remaining getters expose database,
 * naming and object identity properties in the same way.
 */
namespace Calrito.Dts {
	using System;

	internal class DtsDbEnvDataDescImpl : MappedObject, DtsDbEnvDataDesc {

		#region Fields
		/// <summary>
		/// A zero handle marks the wrapper as detached. Dispose uses this value to decide whether
		/// unregistering is still needed.
		/// </summary>
		protected IntPtr m_dtsHandle = IntPtr.Zero;
		#endregion

		#region Constructors
		public DtsDbEnvDataDescImpl(IntPtr handle) {
			Handle = handle;
			// Registration uses the handle stored on the line above, so DTS_ObjectMapper and
			// Dispose refer to the same key.
			DTS_ObjectMapper.registerObject(Handle, this);
		}
		public void Dispose() {
			Dispose(true);
			// Finalization is suppressed because Dispose has already cleared the handle, and a
			// later Dispose(false) would do nothing.
			GC.SuppressFinalize(this);
		}
		protected virtual void Dispose(bool disposing) {
			// The guard makes a second Dispose, or a finalizer after Dispose, skip
			// unregisterObject because the handle is already zero.
			if (Handle != IntPtr.Zero) {
				DTS_ObjectMapper.unregisterObject(Handle);
				Handle = IntPtr.Zero;
			}
		}
		/// <summary>
		/// This finalizer runs only for wrappers that were never disposed, and it removes their
		/// mapper entry.
		/// </summary>
		~DtsDbEnvDataDescImpl() {
			Dispose(false);
		}
		#endregion

		#region Properties
		public IntPtr Handle { get { return m_dtsHandle; } set { m_dtsHandle = value; } }
		#endregion

		#region MappedObject Methods

		#region DtsDbEnvDataDesc Methods
		public MCDDbResponseParameters CommonDbEnvDatas { get {
			GC.KeepAlive(this);
			ObjectInfo_Struct ret; ret = new ObjectInfo_Struct();

			// This takes no trouble code. The native function returns one collection handle and
			// type code, which is wrapped as response parameters.
			IntPtr err = CSWrap.CSNIDTS_DtsDbEnvDataDesc_getCommonDbEnvDatas(this.Handle, out ret);
			if (err != IntPtr.Zero) {
				throw DTS_ObjectMapper.createException(err);
			}
	
			// The as cast yields null rather than throwing when the created wrapper is not a
			// DtsDbResponseParameters.
			return DTS_ObjectMapper.createObject(ret.m_handle, ret.m_type) as DtsDbResponseParameters;
		}}

		public MCDDbResponseParameters GetCompleteDbEnvDatasByDiagTroubleCode(UInt32 troublecode) {
			GC.KeepAlive(this);
			ObjectInfo_Struct ret; ret = new ObjectInfo_Struct();

			// The trouble code is passed unchanged, with no local validation. Any code the native
			// side rejects comes back through err and is thrown.
			IntPtr err = CSWrap.CSNIDTS_DtsDbEnvDataDesc_getCompleteDbEnvDatasByDiagTroubleCode(this.Handle, troublecode, out ret);
			if (err != IntPtr.Zero) {
				throw DTS_ObjectMapper.createException(err);
			}
	
			return DTS_ObjectMapper.createObject(ret.m_handle, ret.m_type) as DtsDbResponseParameters;
		}

		public MCDDbResponseParameters GetSpecificDbEnvDatasForDiagTroubleCode(UInt32 troublecode) {
			GC.KeepAlive(this);
			ObjectInfo_Struct ret; ret = new ObjectInfo_Struct();

			// This has the same shape as the complete variant but calls a different native
			// function. Both return a DtsDbResponseParameters wrapper, or null from the cast.
			IntPtr err = CSWrap.CSNIDTS_DtsDbEnvDataDesc_getSpecificDbEnvDatasForDiagTroubleCode(this.Handle, troublecode, out ret);
			if (err != IntPtr.Zero) {
				throw DTS_ObjectMapper.createException(err);
			}
	
			return DTS_ObjectMapper.createObject(ret.m_handle, ret.m_type) as DtsDbResponseParameters;
		}
		#endregion

		#region DtsDbObject Methods
		public string LongNameID { get {
			GC.KeepAlive(this);
			String_Struct ret; ret = new String_Struct();

			IntPtr err = CSWrap.CSNIDTS_DtsDbObject_getLongNameID(this.Handle, out ret);
			if (err != IntPtr.Zero) {
				throw DTS_ObjectMapper.createException(err);
			}
	
			// makeString turns the native string structure into a managed string, and every string
			// getter below ends this way.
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
			// The numeric ID comes back through the uint out parameter, with no conversion.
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
			// The object type and ID come from the generic object functions, which are called the
			// same way by every wrapper in this namespace.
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
