using System;

namespace Calrito.Dts
{
	#region class DtsDbSubComponentImpl

	/// <summary>
	/// Implementation of DtsDbSubComponent.
	/// </summary>
	class DtsDbSubComponentImpl : MappedObject, DtsDbSubComponent
	{
		#region Constructors

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="handle">Internal dts handle.</param>
		public DtsDbSubComponentImpl(IntPtr handle)
		{
			// As in the other wrappers, the handle is assigned first so that registration and
			// unregistration use the same key.
			Handle = handle;
			// The wrapper stays registered for this handle until Dispose or the finalizer removes
			// it.
			DTS_ObjectMapper.registerObject(Handle, this);
		}

		/// <summary>
		/// Dispose method.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			// This is called only after the release, so the finalizer does not unregister the
			// handle a second time.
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
				// A zero handle marks the wrapper as released, so later Dispose calls and the
				// finalizer do nothing.
				Handle = IntPtr.Zero;
			}
		}

		/// <summary>
		/// Finalize
		/// </summary>
		~DtsDbSubComponentImpl()
		{
			// This runs only if Dispose was not called, so a dropped wrapper is still removed from
			// the mapper.
			Dispose(false);
		}

		#endregion

		#region CDDbSubComponent implementation

		#region Handle

		/// <summary>
		/// Internal handle
		/// </summary>
		protected IntPtr m_dtsHandle = IntPtr.Zero;

		/// <summary>
		/// Internal Handle property of DtsDbSubComponent.
		/// </summary>
		public IntPtr Handle
		{
			get
			{
				return m_dtsHandle;
			}
			set
			{
				m_dtsHandle = value;
			}
		}

		#endregion

		#region compose from DDbObject

		#region compose from DDbNamedObject

		#region compose from DDbObject

		/// <summary>
		/// Get the DTC connectors of a SubComponent.
		/// </summary>
		public MCDDbDiagTroubleCodeConnectors DbDiagTroubleCodeConnectors
		{
			get
			{
				GC.KeepAlive(this);
			
				ObjectInfo_Struct ptr = new ObjectInfo_Struct();
				IntPtr ret;
			
				// A zero return means success, and ptr then holds the handle and type of the
				// connector collection. A non-zero return is an error handle that is turned into
				// an exception below.
				ret = CSWrap.CSNIDTS_DtsDbSubComponent_getDbDiagTroubleCodeConnectors(Handle
					, out ptr);
				// ptr is used only on success. The mapper then builds or looks up the wrapper, and
				// the as cast returns null if that wrapper is not of the expected collection type.
				if (ret != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(ret);			
				}

				// workaround - [.NET] Returns weaked reference value on Get<X> operations  
				return (DTS_ObjectMapper.createObject(ptr.m_handle, ptr.m_type) as DtsDbDiagTroubleCodeConnectors);
			}
		}

		/// <summary>   Provides methods for accessing EnvData connectors. </summary>
		public MCDDbEnvDataConnectors DbEnvDataConnectors
		{
			get
			{
				GC.KeepAlive(this);
			
				ObjectInfo_Struct ptr = new ObjectInfo_Struct();
				IntPtr ret;
			
				ret = CSWrap.CSNIDTS_DtsDbSubComponent_getDbEnvDataConnectors(Handle
					, out ptr);
				if (ret != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(ret);			
				}

				// workaround - [.NET] Returns weaked reference value on Get<X> operations  
				return (DTS_ObjectMapper.createObject(ptr.m_handle, ptr.m_type) as DtsDbEnvDataConnectors);
			}
		}

		/// <summary>
		/// Get the diagnostic parameter connectors of a subcomponent.
		/// </summary>
		public MCDDbSubComponentParamConnectors DbSubComponentParamConnectors
		{
			get
			{
				GC.KeepAlive(this);
			
				ObjectInfo_Struct ptr = new ObjectInfo_Struct();
				IntPtr ret;
			
				ret = CSWrap.CSNIDTS_DtsDbSubComponent_getDbSubComponentParamConnectors(Handle
					, out ptr);
				if (ret != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(ret);			
				}

				// workaround - [.NET] Returns weaked reference value on Get<X> operations  
				return (DTS_ObjectMapper.createObject(ptr.m_handle, ptr.m_type) as DtsDbSubComponentParamConnectors);
			}
		}

		/// <summary>   Provides on or many MatchingPatterns. </summary>
		/// <remarks>   Only on error correcting subcomponents are matching patterns permitted. </remarks>
		public MCDDbMatchingPatterns DbSubComponentPatterns
		{
			get
			{
				GC.KeepAlive(this);
			
				ObjectInfo_Struct ptr = new ObjectInfo_Struct();
				IntPtr ret;
			
				// Patterns are fetched like the connector collections. Which subcomponents may
				// carry them is not checked on the managed side.
				ret = CSWrap.CSNIDTS_DtsDbSubComponent_getDbSubComponentPatterns(Handle
					, out ptr);
				if (ret != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(ret);			
				}

				// workaround - [.NET] Returns weaked reference value on Get<X> operations  
				return (DTS_ObjectMapper.createObject(ptr.m_handle, ptr.m_type) as DtsDbMatchingPatterns);
			}
		}

		/// <summary>   Provides methods for accessing TableRow connectors. </summary>
		public MCDDbTableRowConnectors DbTableRowConnectors
		{	
			get
			{
				GC.KeepAlive(this);
			
				ObjectInfo_Struct ptr = new ObjectInfo_Struct();
				IntPtr ret;
			
				ret = CSWrap.CSNIDTS_DtsDbSubComponent_getDbTableRowConnectors(Handle
					, out ptr);
				if (ret != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(ret);			
				}

				// workaround - [.NET] Returns weaked reference value on Get<X> operations  
				return (DTS_ObjectMapper.createObject(ptr.m_handle, ptr.m_type) as DtsDbTableRowConnectors);
			}
		}

		#endregion

		#region compose from DDbEvent

		/// <summary>   Gets Semantic of object. </summary>
		public string Semantic
		{
			get
			{
				GC.KeepAlive(this);
			
				String_Struct s = new String_Struct();
				IntPtr ret;
			
				// Semantic uses the subcomponent entry point, while the names and IDs below use
				// the shared object entry points with the same handle.
				ret = CSWrap.CSNIDTS_DtsDbSubComponent_getSemantic(Handle
					, out s);
				if (ret != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(ret);			
				}

				return s.makeString();
			}
		}	
		#endregion

		/// <summary>   Get StringId for LongName. </summary>
		public string LongNameID
		{
			get
			{
				GC.KeepAlive(this);
			
				String_Struct s = new String_Struct();
				IntPtr ret;
			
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
			
				// StringID is a number copied straight out of the call, unlike LongNameID, which
				// comes back as a string.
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
	}

	#endregion
}
