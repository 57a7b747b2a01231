/*
 * Wraps one native database object, known only by a pointer handle, as a managed read-only view in
 * which each property and lookup method forwards to a single CSWrap function. Every member follows
 * the same path. It passes Handle and any arguments to the native call, then turns a non-zero
 * returned error pointer into an exception through DTS_ObjectMapper. Otherwise it converts the out
 * value: enums, numbers and booleans come back as they are, strings and string arrays are built
 * from marshalling structs, and object results arrive as a handle plus a type code that the mapper
 * turns into a managed wrapper. The handle is registered with the mapper at construction and
 * unregistered on dispose or finalization, after which every member passes a zero handle to the
 * native side.
 */
using System;
namespace Calrito.Dts
{
#pragma warning disable
	class DtsDbDynIdDefineComPrimitiveImpl : MappedObject, DtsDbDynIdDefineComPrimitive
	{
		/// <summary>
		/// Backing field for Handle; zero means no native object is attached, which is also the
		/// state Dispose leaves behind.
		/// </summary>
		protected IntPtr m_dtsHandle = IntPtr.Zero;
		
		public DtsDbDynIdDefineComPrimitiveImpl(IntPtr handle)
		{
			Handle = handle;
			// The mapper entry is keyed by the handle value at this moment, so the mapper can hand
			// back this same wrapper for that handle.
			DTS_ObjectMapper.registerObject(Handle, this);
		}
		
		public void Dispose()
		{
			// Explicit disposal goes through the same routine as finalization, with disposing set
			// to true.
			Dispose(true);
			// After an explicit dispose the finalizer is suppressed, so Dispose(false) does not
			// run a second time from the GC.
			GC.SuppressFinalize(this);
		}
		
		/// <summary>
		/// The explicit and finalizer paths do identical work because disposing is never consulted;
		/// the only cleanup here is removing the mapper entry.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			// The zero check makes repeated calls harmless: the first call unregisters and clears
			// the handle, and later calls find zero and do nothing.
			if (Handle != IntPtr.Zero)
			{
				// Unregistering happens before the handle is cleared, because the mapper needs the
				// live value as its key; swapping the two lines would unregister zero instead.
				DTS_ObjectMapper.unregisterObject(Handle);
				Handle = IntPtr.Zero;
			}
		}
		
		~DtsDbDynIdDefineComPrimitiveImpl()
		{
			// Runs only when Dispose was never called, since an explicit Dispose suppresses
			// finalization.
			Dispose(false);
		}
		
		/// <summary>
		/// Dispose unregisters whatever value this holds at that time, so replacing it after
		/// construction leaves the constructor's entry keyed by the old handle.
		/// </summary>
		public IntPtr Handle { get {return m_dtsHandle;} set { m_dtsHandle = value; } }
		public String[] DefinitionModes
		{
			get
			{
				GC.KeepAlive(this);
				StringArray_Struct result = new StringArray_Struct();
				// The native call fills the marshalling struct through the out parameter; the
				// struct is only read after the error check passes.
				IntPtr error = CSWrap.CSNIDTS_DtsDbDynIdDefineComPrimitive_getDefinitionModes(Handle, out result);
				// A non-zero error pointer means the native call failed; the mapper builds the
				// exception from that pointer and the getter throws without touching result. Every
				// member below repeats this check.
				if (error != IntPtr.Zero) { throw DTS_ObjectMapper.createException(error); }
				// ToStringArray converts the native string list into a new managed array.
				return result.ToStringArray();
			}
		}
		public MCDRuntimeMode RuntimeMode
		{
			get
			{
				GC.KeepAlive(this);
				// Enum results need no conversion: the native side writes the value straight into
				// the out variable.
				MCDRuntimeMode result;
				IntPtr error = CSWrap.CSNIDTS_DtsDbDiagService_getRuntimeMode(Handle, out result);
				if (error != IntPtr.Zero) { throw DTS_ObjectMapper.createException(error); }
				return result;
			}
		}
		public MCDDbAccessLevel AccessLevel
		{
			get
			{
				GC.KeepAlive(this);
				// Object-valued results come back as an ObjectInfo_Struct holding a native handle
				// and a type code rather than a managed reference.
				ObjectInfo_Struct result = new ObjectInfo_Struct();
				IntPtr error = CSWrap.CSNIDTS_DtsDbDataPrimitive_getAccessLevel(Handle, out result);
				if (error != IntPtr.Zero) { throw DTS_ObjectMapper.createException(error); }
				// The mapper turns handle and type code into a wrapper; the as cast yields null
				// instead of throwing if that wrapper is not a DtsDbAccessLevel.
				return DTS_ObjectMapper.createObject(result.m_handle, result.m_type) as DtsDbAccessLevel;
			}
		}
		public MCDRepetitionMode RepetitionMode
		{
			get
			{
				GC.KeepAlive(this);
				MCDRepetitionMode result;
				IntPtr error = CSWrap.CSNIDTS_DtsDbDataPrimitive_getRepetitionMode(Handle, out result);
				if (error != IntPtr.Zero) { throw DTS_ObjectMapper.createException(error); }
				return result;
			}
		}
		public MCDDbSpecialDataGroups DbSDGs
		{
			get
			{
				GC.KeepAlive(this);
				ObjectInfo_Struct result = new ObjectInfo_Struct();
				IntPtr error = CSWrap.CSNIDTS_DtsDbDataPrimitive_getDbSDGs(Handle, out result);
				if (error != IntPtr.Zero) { throw DTS_ObjectMapper.createException(error); }
				return DTS_ObjectMapper.createObject(result.m_handle, result.m_type) as DtsDbSpecialDataGroups;
			}
		}
		public MCDDbDataPrimitives GetRelatedDataPrimitives(String relationType)
		{
			GC.KeepAlive(this);
			ObjectInfo_Struct result = new ObjectInfo_Struct();
			// The relation type string goes to the native call unchanged; any failure in the
			// lookup comes back through the error pointer like every other call.
			IntPtr error = CSWrap.CSNIDTS_DtsDbDataPrimitive_getRelatedDataPrimitives(Handle, relationType, out result);
			if (error != IntPtr.Zero) { throw DTS_ObjectMapper.createException(error); }
			return DTS_ObjectMapper.createObject(result.m_handle, result.m_type) as DtsDbDataPrimitives;
		}
		public UInt32 RepetitionTime
		{
			get
			{
				GC.KeepAlive(this);
				// Numeric results such as this UInt32 are copied straight from the out parameter.
				UInt32 result;
				IntPtr error = CSWrap.CSNIDTS_DtsDbDataPrimitive_getRepetitionTime(Handle, out result);
				if (error != IntPtr.Zero) { throw DTS_ObjectMapper.createException(error); }
				return result;
			}
		}
		public MCDAudience AudienceState
		{
			get
			{
				GC.KeepAlive(this);
				ObjectInfo_Struct result = new ObjectInfo_Struct();
				IntPtr error = CSWrap.CSNIDTS_DtsDbDataPrimitive_getAudienceState(Handle, out result);
				if (error != IntPtr.Zero) { throw DTS_ObjectMapper.createException(error); }
				// Same handle-and-type conversion as above; a wrapper of another class yields null
				// through the as cast.
				return DTS_ObjectMapper.createObject(result.m_handle, result.m_type) as DtsAudience;
			}
		}
		public MCDDbAdditionalAudiences DbDisabledAdditionalAudiences
		{
			get
			{
				GC.KeepAlive(this);
				ObjectInfo_Struct result = new ObjectInfo_Struct();
				IntPtr error = CSWrap.CSNIDTS_DtsDbDataPrimitive_getDbDisabledAdditionalAudiences(Handle, out result);
				if (error != IntPtr.Zero) { throw DTS_ObjectMapper.createException(error); }
				// The disabled and enabled audience getters differ only in the native entry point;
				// both return DtsDbAdditionalAudiences wrappers.
				return DTS_ObjectMapper.createObject(result.m_handle, result.m_type) as DtsDbAdditionalAudiences;
			}
		}
		public MCDDbAdditionalAudiences DbEnabledAdditionalAudiences
		{
			get
			{
				GC.KeepAlive(this);
				ObjectInfo_Struct result = new ObjectInfo_Struct();
				IntPtr error = CSWrap.CSNIDTS_DtsDbDataPrimitive_getDbEnabledAdditionalAudiences(Handle, out result);
				if (error != IntPtr.Zero) { throw DTS_ObjectMapper.createException(error); }
				return DTS_ObjectMapper.createObject(result.m_handle, result.m_type) as DtsDbAdditionalAudiences;
			}
		}
		public MCDDbRequest DbRequest
		{
			get
			{
				GC.KeepAlive(this);
				ObjectInfo_Struct result = new ObjectInfo_Struct();
				IntPtr error = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getDbRequest(Handle, out result);
				if (error != IntPtr.Zero) { throw DTS_ObjectMapper.createException(error); }
				// Request and responses are separate native lookups, each creating its wrapper
				// through the mapper on every read.
				return DTS_ObjectMapper.createObject(result.m_handle, result.m_type) as DtsDbRequest;
			}
		}
		public MCDDbResponses DbResponses
		{
			get
			{
				GC.KeepAlive(this);
				ObjectInfo_Struct result = new ObjectInfo_Struct();
				IntPtr error = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getDbResponses(Handle, out result);
				if (error != IntPtr.Zero) { throw DTS_ObjectMapper.createException(error); }
				return DTS_ObjectMapper.createObject(result.m_handle, result.m_type) as DtsDbResponses;
			}
		}
		public MCDDbFunctionalClasses DbFunctionalClasses
		{
			get
			{
				GC.KeepAlive(this);
				ObjectInfo_Struct result = new ObjectInfo_Struct();
				IntPtr error = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getDbFunctionalClasses(Handle, out result);
				if (error != IntPtr.Zero) { throw DTS_ObjectMapper.createException(error); }
				return DTS_ObjectMapper.createObject(result.m_handle, result.m_type) as DtsDbFunctionalClasses;
			}
		}
		public String Semantic
		{
			get
			{
				GC.KeepAlive(this);
				// Strings come back as a String_Struct that the native call fills.
				String_Struct result = new String_Struct();
				IntPtr error = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getSemantic(Handle, out result);
				if (error != IntPtr.Zero) { throw DTS_ObjectMapper.createException(error); }
				// makeString produces the managed string from the struct after the error check has
				// passed.
				return result.makeString();
			}
		}
		public MCDTransmissionMode TransmissionMode
		{
			get
			{
				GC.KeepAlive(this);
				MCDTransmissionMode result;
				IntPtr error = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getTransmissionMode(Handle, out result);
				if (error != IntPtr.Zero) { throw DTS_ObjectMapper.createException(error); }
				return result;
			}
		}
		public Boolean IsApiExecutable
		{
			get
			{
				GC.KeepAlive(this);
				Boolean result;
				// Boolean results are written directly by the native call; no struct or mapper
				// step is involved.
				IntPtr error = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_isApiExecutable(Handle, out result);
				if (error != IntPtr.Zero) { throw DTS_ObjectMapper.createException(error); }
				return result;
			}
		}
		public Boolean IsNoOperation
		{
			get
			{
				GC.KeepAlive(this);
				Boolean result;
				IntPtr error = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_isNoOperation(Handle, out result);
				if (error != IntPtr.Zero) { throw DTS_ObjectMapper.createException(error); }
				return result;
			}
		}
		public DtsComPrimitiveType ComPrimitiveType
		{
			get
			{
				GC.KeepAlive(this);
				DtsComPrimitiveType result;
				IntPtr error = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getComPrimitiveType(Handle, out result);
				if (error != IntPtr.Zero) { throw DTS_ObjectMapper.createException(error); }
				return result;
			}
		}
		public MCDValue ID
		{
			get
			{
				GC.KeepAlive(this);
				ObjectInfo_Struct result = new ObjectInfo_Struct();
				IntPtr error = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getID(Handle, out result);
				if (error != IntPtr.Zero) { throw DTS_ObjectMapper.createException(error); }
				// ID and DID both return DtsValue wrappers built by the mapper from separate
				// native lookups.
				return DTS_ObjectMapper.createObject(result.m_handle, result.m_type) as DtsValue;
			}
		}
		public Boolean SupportsPDUInformation()
		{
			GC.KeepAlive(this);
			Boolean result;
			IntPtr error = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_supportsPDUInformation(Handle, out result);
			if (error != IntPtr.Zero) { throw DTS_ObjectMapper.createException(error); }
			return result;
		}
		public MCDDbResponses GetDbResponsesByType(MCDResponseType type)
		{
			GC.KeepAlive(this);
			ObjectInfo_Struct result = new ObjectInfo_Struct();
			// The response type enum is passed by value alongside the handle, and the matching
			// responses come back as a single collection wrapper.
			IntPtr error = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getDbResponsesByType(Handle, type, out result);
			if (error != IntPtr.Zero) { throw DTS_ObjectMapper.createException(error); }
			return DTS_ObjectMapper.createObject(result.m_handle, result.m_type) as DtsDbResponses;
		}
		public DtsDbProtocolParameters DbProtocolParameters
		{
			get
			{
				GC.KeepAlive(this);
				ObjectInfo_Struct result = new ObjectInfo_Struct();
				IntPtr error = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getDbProtocolParameters(Handle, out result);
				if (error != IntPtr.Zero) { throw DTS_ObjectMapper.createException(error); }
				return DTS_ObjectMapper.createObject(result.m_handle, result.m_type) as DtsDbProtocolParameters;
			}
		}
		public MCDDbEcuStateTransitions GetDbEcuStateTransitionsByDbObject(MCDDbEcuStateChart chart)
		{
			GC.KeepAlive(this);
			ObjectInfo_Struct result = new ObjectInfo_Struct();
			// The chart is passed to the native side as its handle: it is cast to MappedObject and
			// the mapper supplies the handle, so a chart that is not a MappedObject reaches
			// getHandle as null.
			IntPtr error = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getDbEcuStateTransitionsByDbObject(Handle, DTS_ObjectMapper.getHandle(chart as MappedObject), out result);
			if (error != IntPtr.Zero) { throw DTS_ObjectMapper.createException(error); }
			return DTS_ObjectMapper.createObject(result.m_handle, result.m_type) as DtsDbEcuStateTransitions;
		}
		public MCDDbEcuStateTransitions GetDbEcuStateTransitionsBySemantic(String semantic)
		{
			GC.KeepAlive(this);
			ObjectInfo_Struct result = new ObjectInfo_Struct();
			// The semantic-based overload passes the string as is instead of resolving an object
			// handle through the mapper.
			IntPtr error = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getDbEcuStateTransitionsBySemantic(Handle, semantic, out result);
			if (error != IntPtr.Zero) { throw DTS_ObjectMapper.createException(error); }
			return DTS_ObjectMapper.createObject(result.m_handle, result.m_type) as DtsDbEcuStateTransitions;
		}
		public MCDDbEcuStates GetDbPreConditionStatesByDbObject(MCDDbEcuStateChart chart)
		{
			GC.KeepAlive(this);
			ObjectInfo_Struct result = new ObjectInfo_Struct();
			// Precondition states by chart use the same handle lookup for the chart argument as
			// the transition lookup above.
			IntPtr error = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getDbPreConditionStatesByDbObject(Handle, DTS_ObjectMapper.getHandle(chart as MappedObject), out result);
			if (error != IntPtr.Zero) { throw DTS_ObjectMapper.createException(error); }
			return DTS_ObjectMapper.createObject(result.m_handle, result.m_type) as DtsDbEcuStates;
		}
		public MCDDbEcuStates GetDbPreConditionStatesBySemantic(String semantic)
		{
			GC.KeepAlive(this);
			ObjectInfo_Struct result = new ObjectInfo_Struct();
			IntPtr error = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getDbPreConditionStatesBySemantic(Handle, semantic, out result);
			if (error != IntPtr.Zero) { throw DTS_ObjectMapper.createException(error); }
			return DTS_ObjectMapper.createObject(result.m_handle, result.m_type) as DtsDbEcuStates;
		}
		public MCDValue DID
		{
			get
			{
				GC.KeepAlive(this);
				ObjectInfo_Struct result = new ObjectInfo_Struct();
				IntPtr error = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getDID(Handle, out result);
				if (error != IntPtr.Zero) { throw DTS_ObjectMapper.createException(error); }
				return DTS_ObjectMapper.createObject(result.m_handle, result.m_type) as DtsValue;
			}
		}
		public Boolean HasDID
		{
			get
			{
				GC.KeepAlive(this);
				Boolean result;
				// HasDID is a separate native query; nothing here links its answer to what the DID
				// getter returns.
				IntPtr error = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_hasDID(Handle, out result);
				if (error != IntPtr.Zero) { throw DTS_ObjectMapper.createException(error); }
				return result;
			}
		}
		public String InternalShortName
		{
			get
			{
				GC.KeepAlive(this);
				String_Struct result = new String_Struct();
				IntPtr error = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getInternalShortName(Handle, out result);
				if (error != IntPtr.Zero) { throw DTS_ObjectMapper.createException(error); }
				return result.makeString();
			}
		}
		public String LongNameID
		{
			get
			{
				GC.KeepAlive(this);
				String_Struct result = new String_Struct();
				// The DtsDbObject-level string getters (long name ID, description ID, unique
				// identifier, database file) use the same struct-to-string conversion as Semantic.
				IntPtr error = CSWrap.CSNIDTS_DtsDbObject_getLongNameID(Handle, out result);
				if (error != IntPtr.Zero) { throw DTS_ObjectMapper.createException(error); }
				return result.makeString();
			}
		}
		public String DescriptionID
		{
			get
			{
				GC.KeepAlive(this);
				String_Struct result = new String_Struct();
				IntPtr error = CSWrap.CSNIDTS_DtsDbObject_getDescriptionID(Handle, out result);
				if (error != IntPtr.Zero) { throw DTS_ObjectMapper.createException(error); }
				return result.makeString();
			}
		}
		public String UniqueObjectIdentifier
		{
			get
			{
				GC.KeepAlive(this);
				String_Struct result = new String_Struct();
				IntPtr error = CSWrap.CSNIDTS_DtsDbObject_getUniqueObjectIdentifier(Handle, out result);
				if (error != IntPtr.Zero) { throw DTS_ObjectMapper.createException(error); }
				return result.makeString();
			}
		}
		public String DatabaseFile
		{
			get
			{
				GC.KeepAlive(this);
				String_Struct result = new String_Struct();
				IntPtr error = CSWrap.CSNIDTS_DtsDbObject_getDatabaseFile(Handle, out result);
				if (error != IntPtr.Zero) { throw DTS_ObjectMapper.createException(error); }
				return result.makeString();
			}
		}
		public String Description
		{
			get
			{
				GC.KeepAlive(this);
				String_Struct result = new String_Struct();
				// The DtsNamedObject-level entry points for description, short name and long name
				// still receive this wrapper's handle, so one native object answers calls made
				// through every one of its interfaces.
				IntPtr error = CSWrap.CSNIDTS_DtsNamedObject_getDescription(Handle, out result);
				if (error != IntPtr.Zero) { throw DTS_ObjectMapper.createException(error); }
				return result.makeString();
			}
		}
		public String ShortName
		{
			get
			{
				GC.KeepAlive(this);
				String_Struct result = new String_Struct();
				IntPtr error = CSWrap.CSNIDTS_DtsNamedObject_getShortName(Handle, out result);
				if (error != IntPtr.Zero) { throw DTS_ObjectMapper.createException(error); }
				return result.makeString();
			}
		}
		public String LongName
		{
			get
			{
				GC.KeepAlive(this);
				String_Struct result = new String_Struct();
				IntPtr error = CSWrap.CSNIDTS_DtsNamedObject_getLongName(Handle, out result);
				if (error != IntPtr.Zero) { throw DTS_ObjectMapper.createException(error); }
				return result.makeString();
			}
		}
		public UInt32 StringID
		{
			get
			{
				GC.KeepAlive(this);
				UInt32 result;
				// StringID is returned as a raw UInt32, not resolved to text.
				IntPtr error = CSWrap.CSNIDTS_DtsNamedObject_getStringID(Handle, out result);
				if (error != IntPtr.Zero) { throw DTS_ObjectMapper.createException(error); }
				return result;
			}
		}
		public MCDObjectType ObjectType
		{
			get
			{
				GC.KeepAlive(this);
				MCDObjectType result;
				// ObjectType and ObjectID use the DtsObject-level entry points and, like every
				// member, throw through the mapper once the native side reports an error.
				IntPtr error = CSWrap.CSNIDTS_DtsObject_getObjectType(Handle, out result);
				if (error != IntPtr.Zero) { throw DTS_ObjectMapper.createException(error); }
				return result;
			}
		}
		public UInt32 ObjectID
		{
			get
			{
				GC.KeepAlive(this);
				UInt32 result;
				// The object ID comes back from the native side on each read; this wrapper keeps
				// no state besides the handle.
				IntPtr error = CSWrap.CSNIDTS_DtsObject_getObjectID(Handle, out result);
				if (error != IntPtr.Zero) { throw DTS_ObjectMapper.createException(error); }
				return result;
			}
		}
	}
#pragma warning restore
}
