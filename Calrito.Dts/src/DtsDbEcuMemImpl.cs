//=============================================================================
// CSDtsDbEcuMemImpl
//
// Description:
//   Diagnostic Database Ecu Memory Implementation 
//=============================================================================
namespace Calrito.Dts {
	/// <summary>
	/// Wraps one native database object through its handle. Nothing is cached on the managed side:
	/// every property below makes a fresh native call on each read, and any read can throw.
	/// </summary>
	internal class DtsDbEcuMemImpl : MappedObject , DtsDbEcuMem {

	#region Destructor
		/// <summary>
		/// Does the release eagerly and then suppresses finalization, so the finalizer will not run
		/// the same work again for this instance.
		/// </summary>
		public void Dispose ()
		{
			Dispose (true);
			System.GC.SuppressFinalize (this);
		}
		
		/// <summary>
		/// The explicit path and the finalizer path do the same work here, because the disposing
		/// flag is not consulted. Zeroing Handle after unregistering makes every later call skip
		/// the block, so repeated Dispose calls unregister at most once.
		/// </summary>
		protected virtual void Dispose (bool disposing)
		{
		if (Handle != System.IntPtr.Zero) {
				DTS_ObjectMapper.unregisterObject (Handle);
				Handle = System.IntPtr.Zero;
			}
		}

		/// <summary>
		/// Runs only when Dispose was never called, since Dispose suppresses finalization.
		/// </summary>
		~ DtsDbEcuMemImpl ()
		{
			Dispose (false);
		}
	#endregion
	
	#region Constructor
		/// <summary>
		/// Handle is set before registering, so the key stored with the mapper is the same value
		/// that Dispose later unregisters.
		/// </summary>
		public DtsDbEcuMemImpl (System.IntPtr handle)
		{
			Handle = handle;
			DTS_ObjectMapper.registerObject (Handle, this);
		}

	#endregion

		// handle to the dts object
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
		
		// Properties
		public MCDDbEcuBaseVariants BaseVariants {
			get {
				System.GC.KeepAlive(this);
				// The native call fills this struct with a handle and a type tag for the child
				// object. When it fails it returns a non-zero error pointer instead.
				ObjectInfo_Struct getReturn = new ObjectInfo_Struct();
				System.IntPtr error = CSWrap.CSNIDTS_DtsDbEcuMem_getBaseVariants(Handle, out getReturn);
				if (error != System.IntPtr.Zero) {
					// createException builds the managed exception from the native error pointer.
					// Because of the throw, no child wrapper is built on failure.
					throw DTS_ObjectMapper.createException (error);
				}
				// createObject chooses and builds the wrapper from the type tag and handle. If
				// that wrapper does not implement DtsDbEcuBaseVariants, the as-cast gives null
				// rather than throwing.
				return DTS_ObjectMapper.createObject (getReturn.m_handle, getReturn.m_type) as DtsDbEcuBaseVariants;
			}
		}
		public MCDDbFlashSessions FlashSessions {
			get {
				System.GC.KeepAlive(this);
				ObjectInfo_Struct getReturn = new ObjectInfo_Struct();
				System.IntPtr error = CSWrap.CSNIDTS_DtsDbEcuMem_getFlashSessions(Handle, out getReturn);
				if (error != System.IntPtr.Zero) {
					throw DTS_ObjectMapper.createException (error);
				}
				// Follows the same query, throw and wrap steps as BaseVariants, and the as-cast to
				// DtsDbFlashSessions can likewise give null.
				return DTS_ObjectMapper.createObject (getReturn.m_handle, getReturn.m_type) as DtsDbFlashSessions;
			}
		}
		public MCDDbEcuVariants Variants {
			get {
				System.GC.KeepAlive(this);
				ObjectInfo_Struct getReturn = new ObjectInfo_Struct();
				System.IntPtr error = CSWrap.CSNIDTS_DtsDbEcuMem_getVariants(Handle, out getReturn);
				if (error != System.IntPtr.Zero) {
					throw DTS_ObjectMapper.createException (error);
				}
				// Gives null, not an exception, if the wrapper made for the returned type tag is
				// not a DtsDbEcuVariants.
				return DTS_ObjectMapper.createObject (getReturn.m_handle, getReturn.m_type) as DtsDbEcuVariants;
			}
		}
		public MCDDbAdditionalAudiences DbAdditionalAudiences {
			get {
				System.GC.KeepAlive(this);
				ObjectInfo_Struct getReturn = new ObjectInfo_Struct();
				System.IntPtr error = CSWrap.CSNIDTS_DtsDbEcuMem_getDbAdditionalAudiences(Handle, out getReturn);
				if (error != System.IntPtr.Zero) {
					throw DTS_ObjectMapper.createException (error);
				}
				// Gives null if the wrapper is not a DtsDbAdditionalAudiences.
				return DTS_ObjectMapper.createObject (getReturn.m_handle, getReturn.m_type) as DtsDbAdditionalAudiences;
			}
		}
		public MCDDbSpecialDataGroups DbSDGs {
			get {
				System.GC.KeepAlive(this);
				ObjectInfo_Struct getReturn = new ObjectInfo_Struct();
				System.IntPtr error = CSWrap.CSNIDTS_DtsDbEcuMem_getDbSDGs(Handle, out getReturn);
				if (error != System.IntPtr.Zero) {
					throw DTS_ObjectMapper.createException (error);
				}
				// Gives null if the wrapper is not a DtsDbSpecialDataGroups.
				return DTS_ObjectMapper.createObject (getReturn.m_handle, getReturn.m_type) as DtsDbSpecialDataGroups;
			}
		}
		
		public string LongNameID {
			get {
				System.GC.KeepAlive(this);
				String_Struct getReturn = new String_Struct();
				// The string getters call native functions named for DtsDbObject and
				// DtsNamedObject rather than DtsDbEcuMem, passing this object's handle. makeString
				// turns the filled native string struct into a managed string.
				System.IntPtr error = CSWrap.CSNIDTS_DtsDbObject_getLongNameID(Handle, out getReturn);
				if (error != System.IntPtr.Zero) {
					throw DTS_ObjectMapper.createException (error);
				}
				return getReturn.makeString();
			}
		}
		
		public string DescriptionID {
			get {
				System.GC.KeepAlive(this);
				String_Struct getReturn = new String_Struct();
				System.IntPtr error = CSWrap.CSNIDTS_DtsDbObject_getDescriptionID(Handle, out getReturn);
				if (error != System.IntPtr.Zero) {
					throw DTS_ObjectMapper.createException (error);
				}
				return getReturn.makeString();
			}
		}
		
		public string UniqueObjectIdentifier {
			get {
				System.GC.KeepAlive(this);
				String_Struct getReturn = new String_Struct();
				System.IntPtr error = CSWrap.CSNIDTS_DtsDbObject_getUniqueObjectIdentifier(Handle, out getReturn);
				if (error != System.IntPtr.Zero) {
					throw DTS_ObjectMapper.createException (error);
				}
				return getReturn.makeString();
			}
		}
		
		public string DatabaseFile {
			get {
				System.GC.KeepAlive(this);
				String_Struct getReturn = new String_Struct();
				System.IntPtr error = CSWrap.CSNIDTS_DtsDbObject_getDatabaseFile(Handle, out getReturn);
				if (error != System.IntPtr.Zero) {
					throw DTS_ObjectMapper.createException (error);
				}
				return getReturn.makeString();
			}
		}
		
		public string Description {
			get {
				System.GC.KeepAlive(this);
				String_Struct getReturn = new String_Struct();
				System.IntPtr error = CSWrap.CSNIDTS_DtsNamedObject_getDescription(Handle, out getReturn);
				if (error != System.IntPtr.Zero) {
					throw DTS_ObjectMapper.createException (error);
				}
				return getReturn.makeString();
			}
		}
		
		public string ShortName {
			get {
				System.GC.KeepAlive(this);
				String_Struct getReturn = new String_Struct();
				System.IntPtr error = CSWrap.CSNIDTS_DtsNamedObject_getShortName(Handle, out getReturn);
				if (error != System.IntPtr.Zero) {
					throw DTS_ObjectMapper.createException (error);
				}
				return getReturn.makeString();
			}
		}
		
		public string LongName {
			get {
				System.GC.KeepAlive(this);
				String_Struct getReturn = new String_Struct();
				System.IntPtr error = CSWrap.CSNIDTS_DtsNamedObject_getLongName(Handle, out getReturn);
				if (error != System.IntPtr.Zero) {
					throw DTS_ObjectMapper.createException (error);
				}
				return getReturn.makeString();
			}
		}
		
		public uint StringID {
			get {
				System.GC.KeepAlive(this);
				uint getReturn;
				// Plain numeric results need no wrapper, so the out value is returned as it is
				// once the error check passes.
				System.IntPtr error = CSWrap.CSNIDTS_DtsNamedObject_getStringID(Handle, out getReturn);
				if (error != System.IntPtr.Zero) {
					throw DTS_ObjectMapper.createException (error);
				}
				return getReturn;
			}
		}
		
		public MCDObjectType ObjectType {
			get {
				System.GC.KeepAlive(this);
				MCDObjectType getReturn;
				// The object type comes back directly as an MCDObjectType value through the out
				// parameter.
				System.IntPtr error = CSWrap.CSNIDTS_DtsObject_getObjectType(Handle, out getReturn);
				if (error != System.IntPtr.Zero) {
					throw DTS_ObjectMapper.createException (error);
				}
				return getReturn;
			}
		}
		
		public uint ObjectID {
			get {
				System.GC.KeepAlive(this);
				uint getReturn;
				// Uses the generic DtsObject native function, as the collection wrappers do for
				// their own ObjectID.
				System.IntPtr error = CSWrap.CSNIDTS_DtsObject_getObjectID(Handle, out getReturn);
				if (error != System.IntPtr.Zero) {
					throw DTS_ObjectMapper.createException (error);
				}
				return getReturn;
			}
		}

	} // end class DtsDbEcuMemImpl
} // end namespace Calrito.Dts
