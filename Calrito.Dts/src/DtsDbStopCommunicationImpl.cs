using System;

namespace Calrito.Dts
{
	#region class DtsDbStopCommunicationImpl

	/// <summary>
	/// Implementation of DtsDbStopCommunication.
	/// </summary>
	class DtsDbStopCommunicationImpl : MappedObject, DtsDbStopCommunication
	{
		#region Constructors

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="handle">Internal dts handle.</param>
		public DtsDbStopCommunicationImpl(IntPtr handle)
		{
			// The handle is assigned before registration so that the mapper entry is keyed by the
			// same value that Dispose later passes to unregisterObject.
			Handle = handle;
			// Once registered, the mapper can hand back this wrapper for the handle. It stays
			// registered until Dispose or the finalizer removes it.
			DTS_ObjectMapper.registerObject(Handle, this);
		}

		/// <summary>
		/// Dispose method.
		/// </summary>
		public void Dispose()
		{
			// An explicit Dispose runs the same release path as the finalizer, with disposing set
			// to true.
			Dispose(true);
			// Finalization is suppressed after the release so the finalizer does not try to
			// unregister a handle that is already gone.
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
				// The handle is unregistered while it still holds its value. Clearing it on the
				// next line makes the guard above turn every later call into a no-op.
				DTS_ObjectMapper.unregisterObject(Handle);
				// After this, repeated Dispose calls and a finalizer run skip unregistration, and
				// any native call made through this wrapper receives a zero handle.
				Handle = IntPtr.Zero;
			}
		}

		/// <summary>
		/// Finalize
		/// </summary>
		~DtsDbStopCommunicationImpl()
		{
			// This runs only when Dispose was never called, so a wrapper that is simply dropped is
			// still unregistered.
			Dispose(false);
		}

		#endregion

		#region CDDbStopCommunication implementation

		#region Handle

		/// <summary>
		/// Internal handle
		/// </summary>
		protected IntPtr m_dtsHandle = IntPtr.Zero;

		/// <summary>
		/// Internal Handle property of DtsDbStopCommunication.
		/// </summary>
		public IntPtr Handle
		{
			get
			{
				return m_dtsHandle;
			}
			set
			{
				// The setter is public. Dispose unregisters whatever value the handle holds at
				// that moment, which need not be the one registered in the constructor.
				m_dtsHandle = value;
			}
		}

		#endregion

		#region compose from DDbControlPrimitive

		#region compose from DDbDiagComPrimitive

		#region compose from DDbNamedObject

		#region compose from DDbObject

/// <summary>   Interface for DB request. </summary>
		public MCDDbRequest DbRequest
		{
			get
			{
				GC.KeepAlive(this);
			
				ObjectInfo_Struct ptr = new ObjectInfo_Struct();
				IntPtr ret;
			
				// A zero return means success, and ptr then holds the handle and type of the
				// result. Any other return is an error handle. On success the mapper builds or
				// looks up the wrapper, and the as cast yields null instead of throwing when that
				// wrapper is not a DtsDbRequest.
				ret = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getDbRequest(Handle
					, out ptr);
				// ptr is not read on the error path, so a partly filled structure never reaches
				// the mapper.
				if (ret != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(ret);			
				}

				// workaround - [.NET] Returns weaked reference value on Get<X> operations  
				return (DTS_ObjectMapper.createObject(ptr.m_handle, ptr.m_type) as DtsDbRequest);
			}
		}	

		/// <summary>   Interface for DB response. </summary>
		public MCDDbResponses DbResponses
		{
			get
			{
				GC.KeepAlive(this);
			
				ObjectInfo_Struct ptr = new ObjectInfo_Struct();
				IntPtr ret;
			
				ret = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getDbResponses(Handle
					, out ptr);
				if (ret != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(ret);			
				}

				// workaround - [.NET] Returns weaked reference value on Get<X> operations  
				return (DTS_ObjectMapper.createObject(ptr.m_handle, ptr.m_type) as DtsDbResponses);
			}
		}	

		/// <summary>   Functional classes. </summary>
		public MCDDbFunctionalClasses DbFunctionalClasses
		{
			get
			{
				GC.KeepAlive(this);
			
				ObjectInfo_Struct ptr = new ObjectInfo_Struct();
				IntPtr ret;
			
				ret = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getDbFunctionalClasses(Handle
					, out ptr);
				if (ret != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(ret);			
				}

				// workaround - [.NET] Returns weaked reference value on Get<X> operations  
				return (DTS_ObjectMapper.createObject(ptr.m_handle, ptr.m_type) as DtsDbFunctionalClasses);
			}
		}	

		/// <summary>   Returns the DB Semantic of a MCD object. </summary>
		public string Semantic
		{
			get
			{
				GC.KeepAlive(this);
			
				String_Struct s = new String_Struct();
				IntPtr ret;
			
				ret = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getSemantic(Handle
					, out s);
				if (ret != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(ret);			
				}

				// makeString turns the native string structure into a managed string. It is
				// reached only after the native call reported success.
				return s.makeString();
			}
		}	

		/// <summary>   Getting the ECU transmission mode of this MCD object. This is an explicit attribute of the MCD service. </summary>
		public MCDTransmissionMode TransmissionMode
		{
			get
			{
				GC.KeepAlive(this);
			
				MCDTransmissionMode ret;
				IntPtr rv;
			
				// The enumeration value is taken from the out parameter as is, with no mapping on
				// the managed side.
				rv = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getTransmissionMode(Handle
					, out ret);
				if (rv != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(rv);			
				}
				return ret;
			}
		}

		/// <summary>   Executability of the service by the function 'MCD_Execute[Async]'. </summary>
		/// <remarks>   Function-to functions are not executable. </remarks>
		public bool IsApiExecutable
		{
			get
			{
				GC.KeepAlive(this);
			
				bool ret;
				IntPtr rv;
			
				rv = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_isApiExecutable(Handle
					, out ret);
				if (rv != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(rv);			
				}
				return ret;
			}
		}

		/// <summary>   Node Variant is described by ODX noOperation flag. </summary>
		/// <remarks>   A diagnostic service that has no request and no response shall be assumed as a no-operation (NO-OP) service. </remarks>
		public bool IsNoOperation
		{
			get
			{
				GC.KeepAlive(this);
			
				bool ret;
				IntPtr rv;
			
				rv = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_isNoOperation(Handle
					, out ret);
				if (rv != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(rv);			
				}
				return ret;
			}
		}

		/// <summary>
		/// ComPrimitive type.
		/// </summary>
		public DtsComPrimitiveType ComPrimitiveType
		{
			get
			{
				GC.KeepAlive(this);
			
				DtsComPrimitiveType ret;
				IntPtr rv;
			
				rv = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getComPrimitiveType(Handle
					, out ret);
				if (rv != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(rv);			
				}
				return ret;
			}
		}

		/// <summary>   Value object with the ID of this db-object. </summary>
		public MCDValue ID
		{
			get
			{
				GC.KeepAlive(this);
			
				ObjectInfo_Struct ptr = new ObjectInfo_Struct();
				IntPtr ret;
			
				ret = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getID(Handle
					, out ptr);
				if (ret != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(ret);			
				}

				// workaround - [.NET] Returns weaked reference value on Get<X> operations  
				return (DTS_ObjectMapper.createObject(ptr.m_handle, ptr.m_type) as DtsValue);
			}
		}

		/// <summary>   Checks if the number of diagnostic PDUs can be used for diagnostics. </summary>
		public bool SupportsPDUInformation()
		{
			GC.KeepAlive(this);
			
			bool ret;
			IntPtr rv;
			
			// This is a method rather than a property, but it follows the same rule: a non-zero
			// return is an error handle and the out flag is then ignored.
			rv = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_supportsPDUInformation(Handle, out ret);
			if (rv != IntPtr.Zero)
			{
				throw DTS_ObjectMapper.createException(rv);			
			}
			return ret;
		}

		/// <summary>   Interface to access db-response by db-response type. </summary>
		public MCDDbResponses GetDbResponsesByType( 
			MCDResponseType type)
		{
			GC.KeepAlive(this);
			
			ObjectInfo_Struct ptr = new ObjectInfo_Struct();
			IntPtr ret;
			
			// The response type is forwarded unchanged. No range check is done on the managed
			// side.
			ret = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getDbResponsesByType(Handle
				, type, out ptr);
			if (ret != IntPtr.Zero)
			{
				throw DTS_ObjectMapper.createException(ret);			
			}

			// workaround - [.NET] Returns weaked reference value on Get<X> operations  
			return (DTS_ObjectMapper.createObject(ptr.m_handle, ptr.m_type) as DtsDbResponses);
		}

		#endregion

		#region compose from DDbProtocolParameters

		/// <summary>   Provides methods for accessing ProtocolParameter or ProtocolParameterSet List. </summary>
		public DtsDbProtocolParameters DbProtocolParameters
		{
			get
			{
				GC.KeepAlive(this);
			
				ObjectInfo_Struct ptr = new ObjectInfo_Struct();
				IntPtr ret;
			
				ret = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getDbProtocolParameters(Handle
					, out ptr);
				if (ret != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(ret);			
				}

				// workaround - [.NET] Returns weaked reference value on Get<X> operations  
				return (DTS_ObjectMapper.createObject(ptr.m_handle, ptr.m_type) as DtsDbProtocolParameters);
			}
		}	

		#endregion

		#endregion

		#region compose from DDbEvent

		/// <summary>   Gets StateTransitions of a given Statechart object. </summary>
		/// <remarks>   The returned collection contains Transitions of the passed Statechart object. </remarks>
		public MCDDbEcuStateTransitions GetDbEcuStateTransitionsByDbObject( 
			MCDDbEcuStateChart chart)
		{
			GC.KeepAlive(this);
			
			ObjectInfo_Struct ptr = new ObjectInfo_Struct();
			IntPtr ret;
			
			ret = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getDbEcuStateTransitionsByDbObject(Handle
				, DTS_ObjectMapper.getHandle(chart as MappedObject), out ptr);
			if (ret != IntPtr.Zero)
			{
				throw DTS_ObjectMapper.createException(ret);			
			}

			// workaround - [.NET] Returns weaked reference value on Get<X> operations  
			return (DTS_ObjectMapper.createObject(ptr.m_handle, ptr.m_type) as DtsDbEcuStateTransitions);
		}

		/// <summary>   Gets StateTransitions that contain a given EcuState. </summary>
		/// <remarks>   The returned collection contains Transitions with a StateExprMachine with an EcuState with the passed Semantic. </remarks>
		public MCDDbEcuStateTransitions GetDbEcuStateTransitionsBySemantic( 
			string semantic)
		{
			GC.KeepAlive(this);
			
			ObjectInfo_Struct ptr = new ObjectInfo_Struct();
			IntPtr ret;
			
			// The semantic string is passed through unchanged. Null and empty strings get no
			// special handling here.
			ret = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getDbEcuStateTransitionsBySemantic(Handle
				, semantic, out ptr);
			if (ret != IntPtr.Zero)
			{
				throw DTS_ObjectMapper.createException(ret);			
			}

			// workaround - [.NET] Returns weaked reference value on Get<X> operations  
			return (DTS_ObjectMapper.createObject(ptr.m_handle, ptr.m_type) as DtsDbEcuStateTransitions);
		}

		/// <summary>   Gets EcuStates of a given Statechart object. </summary>
		public MCDDbEcuStates GetDbPreConditionStatesByDbObject( 
			MCDDbEcuStateChart chart)
		{
			GC.KeepAlive(this);
			
			ObjectInfo_Struct ptr = new ObjectInfo_Struct();
			IntPtr ret;
			
			// The chart is converted the same way as in the transitions lookup, so a chart that is
			// not a MappedObject reaches getHandle as null.
			ret = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getDbPreConditionStatesByDbObject(Handle
				, DTS_ObjectMapper.getHandle(chart as MappedObject), out ptr);
			if (ret != IntPtr.Zero)
			{
				throw DTS_ObjectMapper.createException(ret);			
			}

			// workaround - [.NET] Returns weaked reference value on Get<X> operations  
			return (DTS_ObjectMapper.createObject(ptr.m_handle, ptr.m_type) as DtsDbEcuStates);
		}

		/// <summary>   Gets EcuStates by Semantic. </summary>
		/// <remarks>   The returned collection contains EcuStates with passed Semantic. </remarks>
		public MCDDbEcuStates GetDbPreConditionStatesBySemantic( 
			string semantic)
		{
			GC.KeepAlive(this);
			
			ObjectInfo_Struct ptr = new ObjectInfo_Struct();
			IntPtr ret;
			
			ret = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getDbPreConditionStatesBySemantic(Handle
				, semantic, out ptr);
			if (ret != IntPtr.Zero)
			{
				throw DTS_ObjectMapper.createException(ret);			
			}

			// workaround - [.NET] Returns weaked reference value on Get<X> operations  
			return (DTS_ObjectMapper.createObject(ptr.m_handle, ptr.m_type) as DtsDbEcuStates);
		}

		/// <summary>   Gets Value DID. </summary>
		/// <remarks>   3 octets which identify a DTS component inside a DiagDataItem.</remarks>
		public MCDValue DID
		{
			get
			{
				GC.KeepAlive(this);
			
				ObjectInfo_Struct ptr = new ObjectInfo_Struct();
				IntPtr ret;
			
				// DID comes back as a mapped value object, while HasDID below returns a plain
				// flag.
				ret = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getDID(Handle
					, out ptr);
				if (ret != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(ret);			
				}

				// workaround - [.NET] Returns weaked reference value on Get<X> operations  
				return (DTS_ObjectMapper.createObject(ptr.m_handle, ptr.m_type) as DtsValue);
			}
		}	

		/// <summary>   Getting state of Diag-ID. </summary>
		/// <remarks>   The "has DiagID" state is not always constant in an optional system but self-adapting. </remarks>
		public bool HasDID
		{
			get
			{
				GC.KeepAlive(this);
			
				bool ret;
				IntPtr rv;
			
				// The flag is read from the native layer on every access and never cached in the
				// wrapper.
				rv = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_hasDID(Handle
					, out ret);
				if (rv != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(rv);			
				}
				return ret;
			}
		}

		#endregion

		/// <summary>
		/// The internal shortname.
		/// </summary>
		public string InternalShortName
		{
			get
			{
				GC.KeepAlive(this);
			
				String_Struct s = new String_Struct();
				IntPtr ret;
			
				ret = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getInternalShortName(Handle
					, out s);
				if (ret != IntPtr.Zero)
				{
					throw DTS_ObjectMapper.createException(ret);			
				}

				return s.makeString();
			}
		}	// InternalShortName
		#endregion

		#region compose from DDbObject

		/// <summary>   Get StringId for LongName. </summary>
		public string LongNameID
		{
			get
			{
				GC.KeepAlive(this);
			
				String_Struct s = new String_Struct();
				IntPtr ret;
			
				// From here on, the DtsDbObject, DtsNamedObject and DtsObject entry points receive
				// this same handle.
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
			
				// Object type and ID are plain values copied out of the native call. No mapped
				// object is created for them.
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
