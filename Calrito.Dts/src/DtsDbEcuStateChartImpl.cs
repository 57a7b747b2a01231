//=============================================================================
// CSDtsDbEcuStateChartImpl
//
// Description:
//   Diagnostic Database Ecu State Chart Implementation 
//=============================================================================

using System;

namespace Calrito.Dts {
	/// <summary>
	/// Wraps one native state chart by its handle. Each property makes a fresh native call and
	/// either converts a plain result or builds a wrapper for a child object, so nothing is cached
	/// here and any read can throw.
	/// </summary>
	internal class DtsDbEcuStateChartImpl : MappedObject, DtsDbEcuStateChart {

		#region Implementation of IDisposable

		/// <summary>
		/// Resource deallocation
		/// </summary>
		public void Dispose ()
		{
			Dispose (true);
			System.GC.SuppressFinalize (this);
		}

		/// <summary>
		/// Resource Deallocation (GC save)
		/// </summary>
		/// <param name="disposing">Event argument</param>
		protected virtual void Dispose (bool disposing)
		{
			// The zero check makes a second call, from Dispose or from the finalizer, skip the
			// unregister. The disposing flag is not used, so both paths do the same work.
			if (Handle != System.IntPtr.Zero) {
				DTS_ObjectMapper.unregisterObject (Handle);
				Handle = System.IntPtr.Zero;
			}
		}

		/// <summary>
		/// Destructor
		/// </summary>
		~DtsDbEcuStateChartImpl ()
		{
			Dispose (false);
		}

		#endregion


		#region Constructor

		/// <summary>
		/// Standard constructor
		/// </summary>
		/// <param name="handle">Dts library internal handle</param>
		public DtsDbEcuStateChartImpl (System.IntPtr handle)
		{
			Handle = handle;
			// Handle is assigned first so the registered key matches what Dispose later
			// unregisters.
			DTS_ObjectMapper.registerObject (Handle, this);
		}

		#endregion


		/// <summary>
		/// Handle (m_dtsHandle) enclosed to consider safe access of the handle.
		/// </summary>
		protected System.IntPtr m_dtsHandle = System.IntPtr.Zero;


		/// <summary>
		/// Safe access to m_dtsHandle.
		/// </summary>
		public System.IntPtr Handle {
			get {
				return m_dtsHandle;
			}
			// Dispose uses this setter to zero the handle after unregistering.
			set {
				m_dtsHandle = value;
			}
		}



		public MCDDbEcuStates DbEcuStates {
			get {
				System.GC.KeepAlive(this);

				ObjectInfo_Struct getReturn = new ObjectInfo_Struct();

				// The native call fills getReturn with the child's handle and type tag. A non-zero
				// return value signals an error.
				System.IntPtr error = CSWrap.CSNIDTS_DtsDbEcuStateChart_getDbEcuStates(Handle, out getReturn);
				// The exception is built from the native error pointer, so no wrapper is made on
				// failure.
				if (error != System.IntPtr.Zero)
					throw DTS_ObjectMapper.createException (error);
				// createObject builds the wrapper that matches the type tag. If that wrapper is
				// not a DtsDbEcuStates, the as-cast gives null instead of throwing.
				return DTS_ObjectMapper.createObject (getReturn.m_handle, getReturn.m_type) as DtsDbEcuStates;
			}
		}
        
		public MCDDbEcuStateTransitions DbEcuStateTransitions {
			get {
				System.GC.KeepAlive(this);

				ObjectInfo_Struct getReturn = new ObjectInfo_Struct();

				System.IntPtr error = CSWrap.CSNIDTS_DtsDbEcuStateChart_getDbEcuStateTransitions(Handle, out getReturn);
				if (error != System.IntPtr.Zero)
					throw DTS_ObjectMapper.createException (error);
				// Gives null if the wrapper built for the returned type is not a
				// DtsDbEcuStateTransitions.
				return DTS_ObjectMapper.createObject (getReturn.m_handle, getReturn.m_type) as DtsDbEcuStateTransitions;
			}
		}
        
		public MCDDbDiagComPrimitives DbPreConditionStateDiagComPrimitives {
			get {
				System.GC.KeepAlive(this);

				ObjectInfo_Struct getReturn = new ObjectInfo_Struct();

				System.IntPtr error = CSWrap.CSNIDTS_DtsDbEcuStateChart_getDbPreConditionStateDiagComPrimitives(Handle, out getReturn);
				if (error != System.IntPtr.Zero)
					throw DTS_ObjectMapper.createException (error);
				// Gets a DtsDbDiagComPrimitives collection, the same wrapper type as
				// DbStateTransitionDiagComPrimitives. Only the native function called differs.
				return DTS_ObjectMapper.createObject (getReturn.m_handle, getReturn.m_type) as DtsDbDiagComPrimitives;
			}
		}
        
		public MCDDbEcuState DbStartState {
			get {
				System.GC.KeepAlive(this);

				ObjectInfo_Struct getReturn = new ObjectInfo_Struct();

				System.IntPtr error = CSWrap.CSNIDTS_DtsDbEcuStateChart_getDbStartState(Handle, out getReturn);
				if (error != System.IntPtr.Zero)
					throw DTS_ObjectMapper.createException (error);
				// Gets a single state rather than a collection, and gives null if the wrapper is
				// not a DtsDbEcuState.
				return DTS_ObjectMapper.createObject (getReturn.m_handle, getReturn.m_type) as DtsDbEcuState;
			}
		}
        
		public MCDDbDiagComPrimitives DbStateTransitionDiagComPrimitives {
			get {
				System.GC.KeepAlive(this);

				ObjectInfo_Struct getReturn = new ObjectInfo_Struct();

				System.IntPtr error = CSWrap.CSNIDTS_DtsDbEcuStateChart_getDbStateTransitionDiagComPrimitives(Handle, out getReturn);
				if (error != System.IntPtr.Zero)
					throw DTS_ObjectMapper.createException (error);
				// Works like DbPreConditionStateDiagComPrimitives but calls the native function
				// for state-transition primitives.
				return DTS_ObjectMapper.createObject (getReturn.m_handle, getReturn.m_type) as DtsDbDiagComPrimitives;
			}
		}
        
		public string Semantic {
			get {
				System.GC.KeepAlive(this);

				String_Struct getReturn = new String_Struct();

				// Read through a native function specific to state charts, unlike the DtsDbObject
				// and DtsNamedObject functions used by the getters that follow.
				System.IntPtr error = CSWrap.CSNIDTS_DtsDbEcuStateChart_getSemantic(Handle, out getReturn);
				if (error != System.IntPtr.Zero)
					throw DTS_ObjectMapper.createException (error);
				// makeString converts the filled native string struct into a managed string.
				return getReturn.makeString();
			}
		}
        
		public string LongNameID {
			get {
				System.GC.KeepAlive(this);

				String_Struct getReturn = new String_Struct();

				// The getters from here on call native functions named for DtsDbObject,
				// DtsNamedObject and DtsObject, passing this chart's handle.
				System.IntPtr error = CSWrap.CSNIDTS_DtsDbObject_getLongNameID(Handle, out getReturn);
				if (error != System.IntPtr.Zero)
					throw DTS_ObjectMapper.createException (error);
				return getReturn.makeString();
			}
		}
        
		public string DescriptionID {
			get {
				System.GC.KeepAlive(this);

				String_Struct getReturn = new String_Struct();

				System.IntPtr error = CSWrap.CSNIDTS_DtsDbObject_getDescriptionID(Handle, out getReturn);
				if (error != System.IntPtr.Zero)
					throw DTS_ObjectMapper.createException (error);
				return getReturn.makeString();
			}
		}
        
		public string UniqueObjectIdentifier {
			get {
				System.GC.KeepAlive(this);

				String_Struct getReturn = new String_Struct();

				System.IntPtr error = CSWrap.CSNIDTS_DtsDbObject_getUniqueObjectIdentifier(Handle, out getReturn);
				if (error != System.IntPtr.Zero)
					throw DTS_ObjectMapper.createException (error);
				return getReturn.makeString();
			}
		}
        
		public string DatabaseFile {
			get {
				System.GC.KeepAlive(this);

				String_Struct getReturn = new String_Struct();

				System.IntPtr error = CSWrap.CSNIDTS_DtsDbObject_getDatabaseFile(Handle, out getReturn);
				if (error != System.IntPtr.Zero)
					throw DTS_ObjectMapper.createException (error);
				return getReturn.makeString();
			}
		}
        
		public string Description {
			get {
				System.GC.KeepAlive(this);

				String_Struct getReturn = new String_Struct();

				// Gets the description text itself, while DescriptionID above uses a separate
				// native function.
				System.IntPtr error = CSWrap.CSNIDTS_DtsNamedObject_getDescription(Handle, out getReturn);
				if (error != System.IntPtr.Zero)
					throw DTS_ObjectMapper.createException (error);
				return getReturn.makeString();
			}
		}
        
		public string ShortName {
			get {
				System.GC.KeepAlive(this);

				String_Struct getReturn = new String_Struct();

				System.IntPtr error = CSWrap.CSNIDTS_DtsNamedObject_getShortName(Handle, out getReturn);
				if (error != System.IntPtr.Zero)
					throw DTS_ObjectMapper.createException (error);
				return getReturn.makeString();
			}
		}
        
		public string LongName {
			get {
				System.GC.KeepAlive(this);

				String_Struct getReturn = new String_Struct();

				System.IntPtr error = CSWrap.CSNIDTS_DtsNamedObject_getLongName(Handle, out getReturn);
				if (error != System.IntPtr.Zero)
					throw DTS_ObjectMapper.createException (error);
				return getReturn.makeString();
			}
		}
        
		public uint StringID {
			get {
				System.GC.KeepAlive(this);

				uint getReturn;

				// Plain values need no wrapper, so the out value is returned directly once the
				// error check passes.
				System.IntPtr error = CSWrap.CSNIDTS_DtsNamedObject_getStringID(Handle, out getReturn);
				if (error != System.IntPtr.Zero)
					throw DTS_ObjectMapper.createException (error);
				return getReturn;
			}
		}
        
		public MCDObjectType ObjectType {
			get {
				System.GC.KeepAlive(this);

				MCDObjectType getReturn;

				// The object type comes back as an MCDObjectType through the out parameter.
				System.IntPtr error = CSWrap.CSNIDTS_DtsObject_getObjectType(Handle, out getReturn);
				if (error != System.IntPtr.Zero)
					throw DTS_ObjectMapper.createException (error);
				return getReturn;
			}
		}
        
		public uint ObjectID {
			get {
				System.GC.KeepAlive(this);

				uint getReturn;

				// Same check-then-return pattern as StringID, using the DtsObject native function.
				System.IntPtr error = CSWrap.CSNIDTS_DtsObject_getObjectID(Handle, out getReturn);
				if (error != System.IntPtr.Zero)
					throw DTS_ObjectMapper.createException (error);
				return getReturn;
			}
		}

	}
}
