/*
 * Exposes a native function dictionary object through a managed wrapper that holds its handle. The
 * constructor stores the handle and registers the wrapper with DTS_ObjectMapper under it. Dispose
 * or the finalizer unregisters it and sets the handle back to zero. Every property getter passes
 * the current handle to a CSWrap native function and turns a nonzero returned status into an
 * exception through DTS_ObjectMapper.createException. Otherwise the getter converts the out value
 * into a mapped wrapper, string, number or enum. No value is cached, so each property read makes a
 * new native call.
 */
using System;

namespace Calrito.Dts
{
	/// <summary>
	/// Allows access to the dictionaries of MCD-databases that contain
	/// definitions of diagnostic services that conform to the OTX standard.
	/// </summary>

	// generated NonExport DTS MappedObject impl for Calrito.Dts.MCDDbFunctionDictionary

	class DtsDbFunctionDictionaryImpl : MappedObject, DtsDbFunctionDictionary, System.IDisposable
	{



		/// <summary>
		/// Native handle read by every getter. IntPtr.Zero marks a wrapper that is not attached or
		/// has already been unregistered, and Dispose checks for exactly that value.
		/// </summary>
		protected IntPtr m_dtsHandle = IntPtr.Zero;

		/// <summary>
		/// Constructor of the wrapper based on the mapping layers handle.
		/// </summary>
		public DtsDbFunctionDictionaryImpl(IntPtr handle)
		{
			
			
			// The handle is stored first because registerObject is called with the Handle
			// property, so the mapper entry is keyed by the handle just received.
			this.Handle = handle;
			DTS_ObjectMapper.registerObject(Handle, this);
		}

		/// <summary>
		/// Is called by the GC to free resources.
		/// </summary>
		public void Dispose()
		{
			
			Dispose(true);
			// After an explicit Dispose the finalizer is suppressed, so the unregister step runs
			// from one path only.
			System.GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Dispose function.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			
			// The zero check makes a second call do nothing, so Dispose followed by the finalizer,
			// or Dispose twice, unregisters only once. The disposing flag is not read, so both
			// paths do the same work.
			if (Handle != IntPtr.Zero)
			{
				DTS_ObjectMapper.unregisterObject(Handle);
				// Once cleared, the handle makes any later Dispose skip the unregister step.
				// Getters called afterwards pass the zero handle to CSWrap as it is.
				Handle = IntPtr.Zero;
			}
		}

		/// <summary>
		/// Destructor.
		/// </summary>
		~DtsDbFunctionDictionaryImpl()
		{
			// Runs only if Dispose was not called, and goes through the same zero check.
			Dispose(false);
		}

		/// <summary>
		/// Gets or sets the handle. This handle is to be used by any of the native CSWrap methods.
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


		
		public MCDDbFunctionNodeGroups DbFunctionNodeGroups
		{
			get
			{
				System.GC.KeepAlive(this);
				ObjectInfo_Struct classList = new ObjectInfo_Struct();
				// The native call fills classList with the handle and type code of the result, and
				// any nonzero status means failure.
				IntPtr status = CSWrap.CSNIDTS_DtsDbFunctionDictionary_getDbFunctionNodeGroups(Handle, out classList);
				
				if (status != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(status);
				}
				
				// createObject is given both the handle and the type code so it can produce the
				// matching wrapper. The as cast yields null instead of throwing if that wrapper is
				// not a DtsDbFunctionNodeGroups.
				return DTS_ObjectMapper.createObject(classList.m_handle, classList.m_type) as DtsDbFunctionNodeGroups;
				
			}
		}
		
		
		public MCDDbFunctionNodes DbFunctionNodes
		{
			get
			{
				System.GC.KeepAlive(this);
				ObjectInfo_Struct classList = new ObjectInfo_Struct();
				IntPtr status = CSWrap.CSNIDTS_DtsDbFunctionDictionary_getDbFunctionNodes(Handle, out classList);
				
				if (status != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(status);
				}
				
				// Same pattern as the node groups getter, and the as cast to DtsDbFunctionNodes
				// returns null on a type mismatch.
				return DTS_ObjectMapper.createObject(classList.m_handle, classList.m_type) as DtsDbFunctionNodes;
				
			}
		}
		
		
		public MCDDbAdditionalAudiences DbAdditionalAudiences
		{
			get
			{
				System.GC.KeepAlive(this);
				ObjectInfo_Struct classList = new ObjectInfo_Struct();
				IntPtr status = CSWrap.CSNIDTS_DtsDbFunctionDictionary_getDbAdditionalAudiences(Handle, out classList);
				
				if (status != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(status);
				}
				
				return DTS_ObjectMapper.createObject(classList.m_handle, classList.m_type) as DtsDbAdditionalAudiences;
				
			}
		}
		
		
		public MCDDbSpecialDataGroups DbSDGs
		{
			get
			{
				System.GC.KeepAlive(this);
				ObjectInfo_Struct classList = new ObjectInfo_Struct();
				IntPtr status = CSWrap.CSNIDTS_DtsDbFunctionDictionary_getDbSDGs(Handle, out classList);
				
				if (status != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(status);
				}
				
				return DTS_ObjectMapper.createObject(classList.m_handle, classList.m_type) as DtsDbSpecialDataGroups;
				
			}
		}

		// MCDDbFunctionDictionary
		
		
		public string LongNameID
		{
			get
			{
				System.GC.KeepAlive(this);
				String_Struct str = new String_Struct();
				// The DtsDbObject native functions receive this wrapper's handle and fill a
				// String_Struct, which makeString then converts into a managed string.
				IntPtr status = CSWrap.CSNIDTS_DtsDbObject_getLongNameID(Handle, out str);
				
				if (status != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(status);
				}
				
				return str.makeString();
				
			}
		}
		
		
		public string DescriptionID
		{
			get
			{
				System.GC.KeepAlive(this);
				String_Struct str = new String_Struct();
				IntPtr status = CSWrap.CSNIDTS_DtsDbObject_getDescriptionID(Handle, out str);
				
				if (status != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(status);
				}
				
				return str.makeString();
				
			}
		}
		
		
		public string UniqueObjectIdentifier
		{
			get
			{
				System.GC.KeepAlive(this);
				String_Struct str = new String_Struct();
				IntPtr status = CSWrap.CSNIDTS_DtsDbObject_getUniqueObjectIdentifier(Handle, out str);
				
				if (status != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(status);
				}
				
				return str.makeString();
				
			}
		}
		
		
		public string DatabaseFile
		{
			get
			{
				System.GC.KeepAlive(this);
				String_Struct str = new String_Struct();
				IntPtr status = CSWrap.CSNIDTS_DtsDbObject_getDatabaseFile(Handle, out str);
				
				if (status != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(status);
				}
				
				return str.makeString();
				
			}
		}

		// MCDDbObject
		
		
		public string Description
		{
			get
			{
				System.GC.KeepAlive(this);
				String_Struct str = new String_Struct();
				// Name and description strings come from the DtsNamedObject native functions,
				// again addressed only by this handle.
				IntPtr status = CSWrap.CSNIDTS_DtsNamedObject_getDescription(Handle, out str);
				
				if (status != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(status);
				}
				
				return str.makeString();
				
			}
		}
		
		
		public string ShortName
		{
			get
			{
				System.GC.KeepAlive(this);
				String_Struct str = new String_Struct();
				IntPtr status = CSWrap.CSNIDTS_DtsNamedObject_getShortName(Handle, out str);
				
				if (status != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(status);
				}
				
				return str.makeString();
				
			}
		}
		
		
		public string LongName
		{
			get
			{
				System.GC.KeepAlive(this);
				String_Struct str = new String_Struct();
				IntPtr status = CSWrap.CSNIDTS_DtsNamedObject_getLongName(Handle, out str);
				
				if (status != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(status);
				}
				
				return str.makeString();
				
			}
		}
		
		
		public uint StringID
		{
			get
			{
				System.GC.KeepAlive(this);
				uint value1 = new uint();
				// Numeric and enum values come back through plain out parameters, so no mapper
				// conversion is needed and only the status is checked.
				IntPtr status = CSWrap.CSNIDTS_DtsNamedObject_getStringID(Handle, out value1);
				
				if (status != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(status);
				}
				
				return value1;
				
			}
		}

		// MCDNamedObject
		
		
		public MCDObjectType ObjectType
		{
			get
			{
				System.GC.KeepAlive(this);
				MCDObjectType enumValue = new MCDObjectType();
				// ObjectType is read from the native side on every call rather than being fixed by
				// this class.
				IntPtr status = CSWrap.CSNIDTS_DtsObject_getObjectType(Handle, out enumValue);
				
				if (status != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(status);
				}
				
				return enumValue;
				
			}
		}
		
		
		public uint ObjectID
		{
			get
			{
				System.GC.KeepAlive(this);
				uint value1 = new uint();
				IntPtr status = CSWrap.CSNIDTS_DtsObject_getObjectID(Handle, out value1);
				
				if (status != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(status);
				}
				
				return value1;
				
			}
		}

		// MCDObject
		
			
		
	}
}
