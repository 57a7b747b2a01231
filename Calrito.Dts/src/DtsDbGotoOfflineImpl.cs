/*
 * Wraps a native diagnostic-database communication primitive, identified by an IntPtr handle, and
 * exposes its request, responses, functional classes, protocol parameters, ECU state data,
 * identifiers and names through properties and lookup methods. Construction registers the wrapper
 * with DTS_ObjectMapper, and Dispose or the finalizer unregisters it and zeroes the handle. Every
 * member follows one sequence: call a CSWrap native function with the handle and any arguments,
 * check the returned exception pointer, and throw the mapper-built exception if it is non-zero.
 * Plain values come back unchanged, strings go through makeString, and object results are
 * descriptors that the mapper resolves into wrapper instances. Arguments that are wrapper objects
 * are first reduced to their native handles by the mapper.
 */
namespace Calrito.Dts
{
	using System;
	using System.Timers;

	/// <summary>
	/// Holds only the handle; nothing is cached, so each property read issues a fresh native call
	/// and may return a different wrapper instance each time, depending on how createObject
	/// resolves the descriptor.
	/// </summary>
	internal class DtsDbGotoOfflineImpl : MappedObject, Calrito.Dts.DtsDbGotoOffline
	{
		protected System.IntPtr m_dtsHandle = System.IntPtr.Zero;

		/// <summary>
		/// The handle is stored before registration because registerObject is keyed by Handle, and
		/// Dispose later looks up the same key.
		/// </summary>
		public DtsDbGotoOfflineImpl(System.IntPtr handle)
		{
			Handle = handle;
			DTS_ObjectMapper.registerObject(Handle, this);
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Clearing the handle after unregistering means a second Dispose, or a finalizer run after
		/// Dispose, skips the block instead of unregistering twice.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if (this.Handle != System.IntPtr.Zero)
			{
				DTS_ObjectMapper.unregisterObject(this.Handle);
				this.Handle = System.IntPtr.Zero;
			}
		}

		/// <summary>
		/// Only reached when Dispose was never called, since Dispose calls GC.SuppressFinalize.
		/// </summary>
		~DtsDbGotoOfflineImpl()
		{
			Dispose(false);
		}

		/// <summary>
		/// Assigning a new value does not change the mapper registration; Dispose unregisters
		/// whatever value is current at that time.
		/// </summary>
		public System.IntPtr Handle
		{
			get { return m_dtsHandle; }
			set { m_dtsHandle = value; }
		}

		public Calrito.Dts.MCDDbRequest DbRequest
		{
			get
			{
				GC.KeepAlive(this);
				Calrito.Dts.ObjectInfo_Struct retval = new Calrito.Dts.ObjectInfo_Struct();
				// The request, responses, functional classes, protocol parameters and identifier
				// values are all read through DtsDbDiagComPrimitive functions, so they are shared
				// primitive-level queries applied to this handle.
				System.IntPtr exc = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getDbRequest(this.Handle, out retval);
				if (exc != System.IntPtr.Zero)
					throw DTS_ObjectMapper.createException(exc);
				// createObject builds or looks up the wrapper from the handle and type code; the
				// as cast yields null when the result is not a DtsDbRequest.
				return DTS_ObjectMapper.createObject(retval.m_handle, retval.m_type) as Calrito.Dts.DtsDbRequest;
			}
		}

		public Calrito.Dts.MCDDbResponses DbResponses
		{
			get
			{
				GC.KeepAlive(this);
				Calrito.Dts.ObjectInfo_Struct retval = new Calrito.Dts.ObjectInfo_Struct();
				System.IntPtr exc = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getDbResponses(this.Handle, out retval);
				if (exc != System.IntPtr.Zero)
					throw DTS_ObjectMapper.createException(exc);
				return DTS_ObjectMapper.createObject(retval.m_handle, retval.m_type) as Calrito.Dts.DtsDbResponses;
			}
		}

		public Calrito.Dts.MCDDbFunctionalClasses DbFunctionalClasses
		{
			get
			{
				GC.KeepAlive(this);
				Calrito.Dts.ObjectInfo_Struct retval = new Calrito.Dts.ObjectInfo_Struct();
				System.IntPtr exc = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getDbFunctionalClasses(this.Handle, out retval);
				if (exc != System.IntPtr.Zero)
					throw DTS_ObjectMapper.createException(exc);
				return DTS_ObjectMapper.createObject(retval.m_handle, retval.m_type) as Calrito.Dts.DtsDbFunctionalClasses;
			}
		}

		public string Semantic
		{
			get
			{
				GC.KeepAlive(this);
				Calrito.Dts.String_Struct retval = new Calrito.Dts.String_Struct();
				System.IntPtr exc = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getSemantic(this.Handle, out retval);
				if (exc != System.IntPtr.Zero)
					throw DTS_ObjectMapper.createException(exc);
				return retval.makeString();
			}
		}

		public Calrito.Dts.MCDTransmissionMode TransmissionMode
		{
			get
			{
				GC.KeepAlive(this);
				Calrito.Dts.MCDTransmissionMode retval;
				// The transmission mode and primitive type are enums written straight into the out
				// variable and returned without validation.
				System.IntPtr exc = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getTransmissionMode(this.Handle, out retval);
				if (exc != System.IntPtr.Zero)
					throw DTS_ObjectMapper.createException(exc);
				return retval;
			}
		}

		public bool IsApiExecutable
		{
			get
			{
				GC.KeepAlive(this);
				bool retval;
				// Boolean flags come from the native call unchanged; a thrown exception, not
				// false, signals a failed query.
				System.IntPtr exc = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_isApiExecutable(this.Handle, out retval);
				if (exc != System.IntPtr.Zero)
					throw DTS_ObjectMapper.createException(exc);
				return retval;
			}
		}

		public bool IsNoOperation
		{
			get
			{
				GC.KeepAlive(this);
				bool retval;
				System.IntPtr exc = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_isNoOperation(this.Handle, out retval);
				if (exc != System.IntPtr.Zero)
					throw DTS_ObjectMapper.createException(exc);
				return retval;
			}
		}

		public Calrito.Dts.DtsComPrimitiveType ComPrimitiveType
		{
			get
			{
				GC.KeepAlive(this);
				Calrito.Dts.DtsComPrimitiveType retval;
				System.IntPtr exc = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getComPrimitiveType(this.Handle, out retval);
				if (exc != System.IntPtr.Zero)
					throw DTS_ObjectMapper.createException(exc);
				return retval;
			}
		}

		public Calrito.Dts.MCDValue ID
		{
			get
			{
				GC.KeepAlive(this);
				Calrito.Dts.ObjectInfo_Struct retval = new Calrito.Dts.ObjectInfo_Struct();
				System.IntPtr exc = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getID(this.Handle, out retval);
				if (exc != System.IntPtr.Zero)
					throw DTS_ObjectMapper.createException(exc);
				return DTS_ObjectMapper.createObject(retval.m_handle, retval.m_type) as Calrito.Dts.DtsValue;
			}
		}

		/// <summary>
		/// Written as a method rather than a property but otherwise identical in shape to the flag
		/// getters: one native call, an exception check, and the bool result.
		/// </summary>
		public bool SupportsPDUInformation()
		{
			GC.KeepAlive(this);
			bool retval;
			System.IntPtr exc = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_supportsPDUInformation(this.Handle, out retval);
			if (exc != System.IntPtr.Zero)
				throw DTS_ObjectMapper.createException(exc);
			return retval;
		}

		public Calrito.Dts.MCDDbResponses GetDbResponsesByType(Calrito.Dts.MCDResponseType type)
		{
			GC.KeepAlive(this);
			Calrito.Dts.ObjectInfo_Struct retval = new Calrito.Dts.ObjectInfo_Struct();
			// The response type filter is passed through to the native side, which selects the
			// matching responses and returns them as one collection descriptor.
			System.IntPtr exc = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getDbResponsesByType(this.Handle, type, out retval);
			if (exc != System.IntPtr.Zero)
				throw DTS_ObjectMapper.createException(exc);
			return DTS_ObjectMapper.createObject(retval.m_handle, retval.m_type) as Calrito.Dts.DtsDbResponses;
		}

		public Calrito.Dts.DtsDbProtocolParameters DbProtocolParameters
		{
			get
			{
				GC.KeepAlive(this);
				Calrito.Dts.ObjectInfo_Struct retval = new Calrito.Dts.ObjectInfo_Struct();
				System.IntPtr exc = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getDbProtocolParameters(this.Handle, out retval);
				if (exc != System.IntPtr.Zero)
					throw DTS_ObjectMapper.createException(exc);
				return DTS_ObjectMapper.createObject(retval.m_handle, retval.m_type) as Calrito.Dts.DtsDbProtocolParameters;
			}
		}

		public Calrito.Dts.MCDDbEcuStateTransitions GetDbEcuStateTransitionsByDbObject(Calrito.Dts.MCDDbEcuStateChart chart)
		{
			GC.KeepAlive(this);
			Calrito.Dts.ObjectInfo_Struct retval = new Calrito.Dts.ObjectInfo_Struct();
			// The chart wrapper is cast to MappedObject and converted by the mapper into its
			// native handle, so only wrappers produced by this mapping layer can supply a usable
			// handle here.
			System.IntPtr exc = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getDbEcuStateTransitionsByDbObject(this.Handle, DTS_ObjectMapper.getHandle(chart as Calrito.Dts.MappedObject), out retval);
			if (exc != System.IntPtr.Zero)
				throw DTS_ObjectMapper.createException(exc);
			return DTS_ObjectMapper.createObject(retval.m_handle, retval.m_type) as Calrito.Dts.DtsDbEcuStateTransitions;
		}

		public Calrito.Dts.MCDDbEcuStateTransitions GetDbEcuStateTransitionsBySemantic(string semantic)
		{
			GC.KeepAlive(this);
			Calrito.Dts.ObjectInfo_Struct retval = new Calrito.Dts.ObjectInfo_Struct();
			// The semantic string is handed to the native function as is; matching against it
			// happens on the native side.
			System.IntPtr exc = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getDbEcuStateTransitionsBySemantic(this.Handle, semantic, out retval);
			if (exc != System.IntPtr.Zero)
				throw DTS_ObjectMapper.createException(exc);
			return DTS_ObjectMapper.createObject(retval.m_handle, retval.m_type) as Calrito.Dts.DtsDbEcuStateTransitions;
		}

		public Calrito.Dts.MCDDbEcuStates GetDbPreConditionStatesByDbObject(Calrito.Dts.MCDDbEcuStateChart chart)
		{
			GC.KeepAlive(this);
			Calrito.Dts.ObjectInfo_Struct retval = new Calrito.Dts.ObjectInfo_Struct();
			// Follows the same handle conversion as the transitions lookup but resolves the result
			// as a DtsDbEcuStates collection.
			System.IntPtr exc = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getDbPreConditionStatesByDbObject(this.Handle, DTS_ObjectMapper.getHandle(chart as Calrito.Dts.MappedObject), out retval);
			if (exc != System.IntPtr.Zero)
				throw DTS_ObjectMapper.createException(exc);
			return DTS_ObjectMapper.createObject(retval.m_handle, retval.m_type) as Calrito.Dts.DtsDbEcuStates;
		}

		public Calrito.Dts.MCDDbEcuStates GetDbPreConditionStatesBySemantic(string semantic)
		{
			GC.KeepAlive(this);
			Calrito.Dts.ObjectInfo_Struct retval = new Calrito.Dts.ObjectInfo_Struct();
			System.IntPtr exc = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getDbPreConditionStatesBySemantic(this.Handle, semantic, out retval);
			if (exc != System.IntPtr.Zero)
				throw DTS_ObjectMapper.createException(exc);
			return DTS_ObjectMapper.createObject(retval.m_handle, retval.m_type) as Calrito.Dts.DtsDbEcuStates;
		}

		public Calrito.Dts.MCDValue DID
		{
			get
			{
				GC.KeepAlive(this);
				Calrito.Dts.ObjectInfo_Struct retval = new Calrito.Dts.ObjectInfo_Struct();
				// Read independently of HasDID; this getter makes its own native call and does not
				// consult the flag first.
				System.IntPtr exc = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getDID(this.Handle, out retval);
				if (exc != System.IntPtr.Zero)
					throw DTS_ObjectMapper.createException(exc);
				return DTS_ObjectMapper.createObject(retval.m_handle, retval.m_type) as Calrito.Dts.DtsValue;
			}
		}

		public bool HasDID
		{
			get
			{
				GC.KeepAlive(this);
				bool retval;
				System.IntPtr exc = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_hasDID(this.Handle, out retval);
				if (exc != System.IntPtr.Zero)
					throw DTS_ObjectMapper.createException(exc);
				return retval;
			}
		}

		public string InternalShortName
		{
			get
			{
				GC.KeepAlive(this);
				Calrito.Dts.String_Struct retval = new Calrito.Dts.String_Struct();
				// Read through a primitive-level native function, separate from the named-object
				// ShortName query further down.
				System.IntPtr exc = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getInternalShortName(this.Handle, out retval);
				if (exc != System.IntPtr.Zero)
					throw DTS_ObjectMapper.createException(exc);
				return retval.makeString();
			}
		}

		public string LongNameID
		{
			get
			{
				GC.KeepAlive(this);
				Calrito.Dts.String_Struct retval = new Calrito.Dts.String_Struct();
				// From here on, the getters call the generic DtsDbObject, DtsNamedObject and
				// DtsObject functions with this same handle, matching the inherited members of the
				// first wrapper.
				System.IntPtr exc = CSWrap.CSNIDTS_DtsDbObject_getLongNameID(this.Handle, out retval);
				if (exc != System.IntPtr.Zero)
					throw DTS_ObjectMapper.createException(exc);
				return retval.makeString();
			}
		}

		public string DescriptionID
		{
			get
			{
				GC.KeepAlive(this);
				Calrito.Dts.String_Struct retval = new Calrito.Dts.String_Struct();
				System.IntPtr exc = CSWrap.CSNIDTS_DtsDbObject_getDescriptionID(this.Handle, out retval);
				if (exc != System.IntPtr.Zero)
					throw DTS_ObjectMapper.createException(exc);
				return retval.makeString();
			}
		}

		public string UniqueObjectIdentifier
		{
			get
			{
				GC.KeepAlive(this);
				Calrito.Dts.String_Struct retval = new Calrito.Dts.String_Struct();
				System.IntPtr exc = CSWrap.CSNIDTS_DtsDbObject_getUniqueObjectIdentifier(this.Handle, out retval);
				if (exc != System.IntPtr.Zero)
					throw DTS_ObjectMapper.createException(exc);
				return retval.makeString();
			}
		}

		public string DatabaseFile
		{
			get
			{
				GC.KeepAlive(this);
				Calrito.Dts.String_Struct retval = new Calrito.Dts.String_Struct();
				System.IntPtr exc = CSWrap.CSNIDTS_DtsDbObject_getDatabaseFile(this.Handle, out retval);
				if (exc != System.IntPtr.Zero)
					throw DTS_ObjectMapper.createException(exc);
				return retval.makeString();
			}
		}

		public string Description
		{
			get
			{
				GC.KeepAlive(this);
				Calrito.Dts.String_Struct retval = new Calrito.Dts.String_Struct();
				System.IntPtr exc = CSWrap.CSNIDTS_DtsNamedObject_getDescription(this.Handle, out retval);
				if (exc != System.IntPtr.Zero)
					throw DTS_ObjectMapper.createException(exc);
				return retval.makeString();
			}
		}

		public string ShortName
		{
			get
			{
				GC.KeepAlive(this);
				Calrito.Dts.String_Struct retval = new Calrito.Dts.String_Struct();
				System.IntPtr exc = CSWrap.CSNIDTS_DtsNamedObject_getShortName(this.Handle, out retval);
				if (exc != System.IntPtr.Zero)
					throw DTS_ObjectMapper.createException(exc);
				return retval.makeString();
			}
		}

		public string LongName
		{
			get
			{
				GC.KeepAlive(this);
				Calrito.Dts.String_Struct retval = new Calrito.Dts.String_Struct();
				System.IntPtr exc = CSWrap.CSNIDTS_DtsNamedObject_getLongName(this.Handle, out retval);
				if (exc != System.IntPtr.Zero)
					throw DTS_ObjectMapper.createException(exc);
				return retval.makeString();
			}
		}

		public uint StringID
		{
			get
			{
				GC.KeepAlive(this);
				uint retval;
				System.IntPtr exc = CSWrap.CSNIDTS_DtsNamedObject_getStringID(this.Handle, out retval);
				if (exc != System.IntPtr.Zero)
					throw DTS_ObjectMapper.createException(exc);
				return retval;
			}
		}

		public Calrito.Dts.MCDObjectType ObjectType
		{
			get
			{
				GC.KeepAlive(this);
				Calrito.Dts.MCDObjectType retval;
				// The object type is returned exactly as the native layer reports it, so callers
				// can branch on it without any cast on this side.
				System.IntPtr exc = CSWrap.CSNIDTS_DtsObject_getObjectType(this.Handle, out retval);
				if (exc != System.IntPtr.Zero)
					throw DTS_ObjectMapper.createException(exc);
				return retval;
			}
		}

		public uint ObjectID
		{
			get
			{
				GC.KeepAlive(this);
				uint retval;
				System.IntPtr exc = CSWrap.CSNIDTS_DtsObject_getObjectID(this.Handle, out retval);
				if (exc != System.IntPtr.Zero)
					throw DTS_ObjectMapper.createException(exc);
				return retval;
			}
		}
	}
}
