using System;

namespace Calrito.Dts
{
	#region class DtsDbSubComponentParamConnectorImpl

	/// <summary>
	/// Implementation of DtsDbSubComponentParamConnector.
	/// </summary>
	class DtsDbSubComponentParamConnectorImpl : MappedObject, DtsDbSubComponentParamConnector
	{
		#region Constructors

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="handle">Internal dts handle.</param>
		public DtsDbSubComponentParamConnectorImpl(IntPtr handle)
		{
			// The handle is set before registration, and the mapper entry stays keyed by it until
			// disposal.
			Handle = handle;
			// Registration lets the mapper return this wrapper when it is asked for this handle.
			DTS_ObjectMapper.registerObject(Handle, this);
		}

		/// <summary>
		/// Dispose method.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			// Finalization is suppressed only after the release succeeds, so an exception from
			// unregisterObject leaves the finalizer in place.
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// When overriden in a derived class the Dispose(Boolean) method
		/// disposes the object and unregisters it from DTS_ObjectMapper.
		/// </summary>
		/// <param name="disposing">
		/// True if the function is called by the user or False if called by the
		/// finalizer
		/// </param>
		protected virtual void Dispose(bool disposing)
		{
			// releasing the object
			if (Handle != IntPtr.Zero)
			{
				DTS_ObjectMapper.unregisterObject(Handle);
				// Clearing the handle makes the release idempotent: a second Dispose or the
				// finalizer finds zero and skips unregistration.
				Handle = IntPtr.Zero;
			}
		}

		/// <summary>
		/// Finalize
		/// </summary>
		~DtsDbSubComponentParamConnectorImpl()
		{
			// This passes false, but the release path is the same as for an explicit Dispose.
			Dispose(false);
		}

		#endregion

		#region CDDbSubComponentParamConnector implementation

		#region Handle

		/// <summary>
		/// Internal handle
		/// </summary>
		protected IntPtr m_dtsHandle = IntPtr.Zero;

		/// <summary>
		/// Internal Handle property of DtsDbSubComponentParamConnector.
		/// </summary>
		public IntPtr Handle
		{
			get
			{
				return m_dtsHandle;
			}
			set
			{
				// Replacing the handle does not re-register the wrapper, so the mapper still holds
				// the entry made in the constructor.
				m_dtsHandle = value;
			}
		}

		#endregion

		/// <summary>   The diagnostic communication primitive of the connector. </summary>
		public MCDDbDiagComPrimitive DbDiagComPrimitive
		{
			get
			{
				GC.KeepAlive(this);
			
				ObjectInfo_Struct ptr = new ObjectInfo_Struct();
				IntPtr ret;
			
				// The result is cast to DtsDbDiagComPrimitive and is null when the mapped wrapper
				// has a different type.
				ret = CSWrap.CSNIDTS_DtsDbSubComponentParamConnector_getDbDiagComPrimitive(Handle
					, out ptr);
				// A non-zero return is an error handle. The exception is built from it and ptr is
				// not used.
				if (ret != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(ret);			
				}

				// workaround - [.NET] Returns weaked reference value on Get<X> operations  
				return (DTS_ObjectMapper.createObject(ptr.m_handle, ptr.m_type) as DtsDbDiagComPrimitive);
			}
		}	

		/// <summary>
		/// The diagnostic parameter connector input parameter.
		/// </summary>
		public MCDDbRequestParameters DbSubComponentInParams
		{
			get
			{
				GC.KeepAlive(this);
			
				ObjectInfo_Struct ptr = new ObjectInfo_Struct();
				IntPtr ret;
			
				// In and out parameters are separate native calls, so each property makes its own
				// round trip and can fail on its own.
				ret = CSWrap.CSNIDTS_DtsDbSubComponentParamConnector_getDbSubComponentInParams(Handle
					, out ptr);
				if (ret != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(ret);			
				}

				// workaround - [.NET] Returns weaked reference value on Get<X> operations  
				return (DTS_ObjectMapper.createObject(ptr.m_handle, ptr.m_type) as DtsDbRequestParameters);
			}
		}

		/// <summary>
		/// The diagnostic parameter connector output parameter.
		/// </summary>
		public MCDDbResponseParameters DbSubComponentOutParams
		{
			get
			{
				GC.KeepAlive(this);
			
				ObjectInfo_Struct ptr = new ObjectInfo_Struct();
				IntPtr ret;
			
				ret = CSWrap.CSNIDTS_DtsDbSubComponentParamConnector_getDbSubComponentOutParams(Handle
					, out ptr);
				if (ret != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(ret);			
				}

				// workaround - [.NET] Returns weaked reference value on Get<X> operations  
				return (DTS_ObjectMapper.createObject(ptr.m_handle, ptr.m_type) as DtsDbResponseParameters);
			}
		}	
		#region compose from DDbObject

		#region compose from DDbNamedObject

		#region compose from DDbObject

		/// <summary>   Get StringId for LongName. </summary>
		public string LongNameID
		{
			get
			{
				GC.KeepAlive(this);
			
				String_Struct s = new String_Struct();
				IntPtr ret;
			
				// The shared object and named-object queries pass the connector handle unchanged.
				ret = CSWrap.CSNIDTS_DtsDbObject_getLongNameID(Handle
					, out s);
				if (ret != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(ret);			
				}

				return s.makeString();
			}
		}	

		/// <summary>   Get StringId for description. </summary>
		public string DescriptionID
		{
			get
			{
				GC.KeepAlive(this);
			
				String_Struct s = new String_Struct();
				IntPtr ret;
			
				ret = CSWrap.CSNIDTS_DtsDbObject_getDescriptionID(Handle
					, out s);
				if (ret != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(ret);			
				}

				return s.makeString();
			}
		}	

		/// <summary>   Global unique object identifier (UUID). </summary>
		/// <remarks>   This attribute is defined if the database object (e.g. diagnostic service) can be used over multiple database files and must be indentified over multiple database files. </remarks>
		public string UniqueObjectIdentifier
		{
			get
			{
				GC.KeepAlive(this);
			
				String_Struct s = new String_Struct();
				IntPtr ret;
			
				ret = CSWrap.CSNIDTS_DtsDbObject_getUniqueObjectIdentifier(Handle
					, out s);
				if (ret != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(ret);			
				}

				return s.makeString();
			}
		}
        
		/// <summary>   Database instance. </summary>
		/// <remarks>   If the root object is a package, this is the filename of the database (e.g. ODX PDX component container file or in future MVCI component file). </remarks>
		public string DatabaseFile
		{
			get
			{
				GC.KeepAlive(this);
			
				String_Struct s = new String_Struct();
				IntPtr ret;
			
				ret = CSWrap.CSNIDTS_DtsDbObject_getDatabaseFile(Handle
					, out s);
				if (ret != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(ret);			
				}

				return s.makeString();
			}
		}	
		#endregion

		#region compose from DDbNamedObject

		/// <summary>
		/// The description.
		/// </summary>
		public string Description
		{
			get
			{
				GC.KeepAlive(this);
			
				String_Struct s = new String_Struct();
				IntPtr ret;
			
				ret = CSWrap.CSNIDTS_DtsNamedObject_getDescription(Handle
					, out s);
				if (ret != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(ret);			
				}

				return s.makeString();
			}
		}
		/// <summary>
		/// The shortname.
		/// </summary>
		public string ShortName
		{
			get
			{
				GC.KeepAlive(this);
			
				String_Struct s = new String_Struct();
				IntPtr ret;
			
				ret = CSWrap.CSNIDTS_DtsNamedObject_getShortName(Handle
					, out s);
				if (ret != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(ret);			
				}

				return s.makeString();
			}
		}

		/// <summary>   Long name. </summary>
		/// <remarks>   The ODX Long name can be multilingual. If a current language is known, the Long name of the current language will be returned. This method will not raise an VARIANT_NOT_CHOSEN error.
		/// If the current language is unknown or the Long name of the current language is not available, the Long name of the default language of the ODX database shall be returned. </remarks>
		public string LongName
		{
			get
			{
				GC.KeepAlive(this);
			
				String_Struct s = new String_Struct();
				IntPtr ret;
			
				ret = CSWrap.CSNIDTS_DtsNamedObject_getLongName(Handle
					, out s);
				if (ret != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(ret);			
				}

				return s.makeString();
			}
		}

		/// <summary>   Gets the string-id for long-name. </summary>
		public uint StringID
		{
			get
			{
				GC.KeepAlive(this);
			
				uint ret;
				IntPtr rv;
			
				rv = CSWrap.CSNIDTS_DtsNamedObject_getStringID(Handle
					, out ret);
				if (rv != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(rv);			
				}
				return ret;
			}
		}
		#endregion

		#region compose from DDbObject

		#region compose from DObject

		/// <summary>   Gets the type of an MCD Object. </summary>
		/// <remarks>   Most of the MCD Objects have been defined with special MCD API functions. However, its necessary for runtime applications to provide generic functions for these Objects.
		/// This function allows applications to get the current ObjectType in any situation. </remarks>
		public MCDObjectType ObjectType
		{
			get
			{
				GC.KeepAlive(this);
			
				MCDObjectType ret;
				IntPtr rv;
			
				rv = CSWrap.CSNIDTS_DtsObject_getObjectType(Handle
					, out ret);
				if (rv != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(rv);			
				}
				return ret;
			}
		}

		/// <summary>   Gets the object ID. </summary>
		/// <remarks>   The ObjectID is a handle that uniquely identifies a database object (e.g. taking into account the same database opened multiple times). The ObjectID is unique within a process. </remarks>
		public uint ObjectID
		{
			get
			{
				GC.KeepAlive(this);
			
				uint ret;
				IntPtr rv;
			
				// ObjectID is copied from the native call as a plain number on every read.
				rv = CSWrap.CSNIDTS_DtsObject_getObjectID(Handle
					, out ret);
				if (rv != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(rv);			
				}
				return ret;
			}
		}

		#endregion
		#endregion
		#endregion
		#endregion

		#endregion
	}

	#endregion
}
