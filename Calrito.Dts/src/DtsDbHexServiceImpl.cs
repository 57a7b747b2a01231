/*
 * Wraps one native diagnostic database object, identified by a native handle, as a managed object
 * that implements DtsDbHexService. The constructor registers the wrapper with DTS_ObjectMapper
 * under its handle, and Dispose or the finalizer unregisters it. Every property and method passes
 * that same handle to a CSWrap function and reads the answer from an out parameter. A non-zero
 * result pointer is turned into a thrown exception. Otherwise the answer comes back in one of
 * three ways: plain values (enums, uint, bool) directly, text through String_Struct.makeString,
 * and database objects through DTS_ObjectMapper.createObject on an ObjectInfo_Struct.
 */
using System;

namespace Calrito.Dts
{
  /// <summary>
  /// The CSWrap entry points used here come from several name groups (DtsDbDiagService,
  /// DtsDbDataPrimitive, DtsDbDiagComPrimitive, DtsDbObject, DtsNamedObject, DtsObject). All of
  /// them receive this one handle.
  /// </summary>
  class DtsDbHexServiceImpl : MappedObject, DtsDbHexService
  {
    /// <summary>
    /// Backing store for Handle. IntPtr.Zero means the wrapper holds no handle, either because none
    /// was given or because Dispose has already run.
    /// </summary>
    protected IntPtr m_dtsHandle = IntPtr.Zero;
		/// <summary>
		/// Handle is assigned before registerObject because registration reads Handle. Swapping the
		/// two lines would register the wrapper under IntPtr.Zero.
		/// </summary>
		public DtsDbHexServiceImpl(IntPtr handle)
		{
			Handle = handle;
			DTS_ObjectMapper.registerObject(Handle, this);
		}

		/// <summary>
		/// Standard dispose pattern: do the work once, then stop the finalizer from repeating it.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);

			// After an explicit Dispose the finalizer is skipped, so unregisterObject is not
			// reached a second time from the finalizer thread.
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// The disposing flag is not read, so explicit disposal and finalization follow the same
		/// path. The zero check makes every call after the first a no-op: a handle of 0x1234 is
		/// unregistered once, then becomes zero, and a second Dispose does nothing.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if (Handle != IntPtr.Zero)
			{
				DTS_ObjectMapper.unregisterObject(Handle);

				// Clearing the handle is what makes Dispose idempotent. Any property read after
				// this point passes IntPtr.Zero to the native call.
				Handle = IntPtr.Zero;
			}
		}

		/// <summary>
		/// Runs only when Dispose was never called, because Dispose suppresses finalization.
		/// </summary>
		~DtsDbHexServiceImpl()
		{
			Dispose(false);
		}

		/// <summary>
		/// The setter is public. Replacing the handle does not re-register the wrapper, so the
		/// mapper keeps the old handle until Dispose.
		/// </summary>
		public IntPtr Handle { get { return m_dtsHandle; } set { m_dtsHandle = value; } }


  
		/// <summary>
		/// Value-type pattern: the enum is written by the native call into ret and returned
		/// unchanged once the call reports success.
		/// </summary>
		public MCDRuntimeMode RuntimeMode
		{
		  get
		  {
			  GC.KeepAlive(this);

			  MCDRuntimeMode ret;

			  // This call comes from the DtsDbDiagService group, unlike the other members, which
			  // use the DataPrimitive and later groups.
			  IntPtr excResult = CSWrap.CSNIDTS_DtsDbDiagService_getRuntimeMode(Handle, 
			  																out ret);

			  // Success is signalled only by IntPtr.Zero. Any other value is an exception object
			  // built on the native side.
			  if (excResult != IntPtr.Zero)
			  {
				  // createException turns the native error pointer into a managed exception, which
				  // is thrown before ret is read.
				  throw DTS_ObjectMapper.createException(excResult);
			  }

			  return ret;
		  }
		}
  
		/// <summary>
		/// Object pattern: the native call fills an ObjectInfo_Struct with a handle and a type, and
		/// createObject builds a wrapper from both.
		/// </summary>
		public MCDDbAccessLevel AccessLevel
		{
		  get
		  {
			  GC.KeepAlive(this);

			  // The struct is created before the call, even though it is an out argument that the
			  // native side overwrites.
			  ObjectInfo_Struct objectRet = new ObjectInfo_Struct();
			  IntPtr excResult = CSWrap.CSNIDTS_DtsDbDataPrimitive_getAccessLevel(Handle, 
			  																out objectRet);

			  if (excResult != IntPtr.Zero)
			  {
				  throw DTS_ObjectMapper.createException(excResult);
			  }
			  // Because of the as cast, a wrapper of any other type comes back as null instead of
			  // throwing. The caller sees null, not an error.
			  return DTS_ObjectMapper.createObject(objectRet.m_handle, objectRet.m_type) 
			  			as DtsDbAccessLevel;
		  }
		}
  
		public MCDRepetitionMode RepetitionMode
		{
		  get
		  {
			  GC.KeepAlive(this);

			  MCDRepetitionMode ret;

			  IntPtr excResult = CSWrap.CSNIDTS_DtsDbDataPrimitive_getRepetitionMode(Handle, 
			  																out ret);

			  if (excResult != IntPtr.Zero)
			  {
				  throw DTS_ObjectMapper.createException(excResult);
			  }

			  return ret;
		  }
		}
  
		/// <summary>
		/// Returns the special data groups as a DtsDbSpecialDataGroups wrapper, or null if the
		/// created object is not of that type.
		/// </summary>
		public MCDDbSpecialDataGroups DbSDGs
		{
		  get
		  {
			  GC.KeepAlive(this);

			  ObjectInfo_Struct objectRet = new ObjectInfo_Struct();
			  IntPtr excResult = CSWrap.CSNIDTS_DtsDbDataPrimitive_getDbSDGs(Handle, 
			  																out objectRet);

			  if (excResult != IntPtr.Zero)
			  {
				  throw DTS_ObjectMapper.createException(excResult);
			  }
			  return DTS_ObjectMapper.createObject(objectRet.m_handle, objectRet.m_type) 
			  			as DtsDbSpecialDataGroups;
		  }
		}
  
		/// <summary>
		/// relationType is passed to the native call unchanged. A relation that matches nothing is
		/// reported by the native side, through the exception path or in the returned collection.
		/// </summary>
		public MCDDbDataPrimitives GetRelatedDataPrimitives(string relationType)
		{
			GC.KeepAlive(this);

			ObjectInfo_Struct objectRet = new ObjectInfo_Struct();
			IntPtr excResult = CSWrap.CSNIDTS_DtsDbDataPrimitive_getRelatedDataPrimitives(Handle, 
																			relationType, 
			  																out objectRet);

			if (excResult != IntPtr.Zero)
			{
				throw DTS_ObjectMapper.createException(excResult);
			}
			return DTS_ObjectMapper.createObject(objectRet.m_handle, objectRet.m_type) 
			  			as DtsDbDataPrimitives;
		}
  
		/// <summary>
		/// uint read directly from native memory. Values from 0 to 4294967295 pass through without
		/// conversion.
		/// </summary>
		public uint RepetitionTime
		{
		  get
		  {
			  GC.KeepAlive(this);

			  uint ret;

			  IntPtr excResult = CSWrap.CSNIDTS_DtsDbDataPrimitive_getRepetitionTime(Handle, 
			  																out ret);

			  if (excResult != IntPtr.Zero)
			  {
				  throw DTS_ObjectMapper.createException(excResult);
			  }

			  return ret;
		  }
		}
  
		/// <summary>
		/// Same object pattern. The declared type is MCDAudience, while the cast targets
		/// DtsAudience.
		/// </summary>
		public MCDAudience AudienceState
		{
		  get
		  {
			  GC.KeepAlive(this);

			  ObjectInfo_Struct objectRet = new ObjectInfo_Struct();
			  IntPtr excResult = CSWrap.CSNIDTS_DtsDbDataPrimitive_getAudienceState(Handle, 
			  																out objectRet);

			  if (excResult != IntPtr.Zero)
			  {
				  throw DTS_ObjectMapper.createException(excResult);
			  }
			  return DTS_ObjectMapper.createObject(objectRet.m_handle, objectRet.m_type) 
			  			as DtsAudience;
		  }
		}
  
		/// <summary>
		/// The disabled and enabled audience properties differ only in the native entry point. Both
		/// cast to DtsDbAdditionalAudiences.
		/// </summary>
		public MCDDbAdditionalAudiences DbDisabledAdditionalAudiences
		{
		  get
		  {
			  GC.KeepAlive(this);

			  ObjectInfo_Struct objectRet = new ObjectInfo_Struct();
			  IntPtr excResult = CSWrap.CSNIDTS_DtsDbDataPrimitive_getDbDisabledAdditionalAudiences(Handle, 
			  																out objectRet);

			  if (excResult != IntPtr.Zero)
			  {
				  throw DTS_ObjectMapper.createException(excResult);
			  }
			  return DTS_ObjectMapper.createObject(objectRet.m_handle, objectRet.m_type) 
			  			as DtsDbAdditionalAudiences;
		  }
		}
  
		public MCDDbAdditionalAudiences DbEnabledAdditionalAudiences
		{
		  get
		  {
			  GC.KeepAlive(this);

			  ObjectInfo_Struct objectRet = new ObjectInfo_Struct();
			  IntPtr excResult = CSWrap.CSNIDTS_DtsDbDataPrimitive_getDbEnabledAdditionalAudiences(Handle, 
			  																out objectRet);

			  if (excResult != IntPtr.Zero)
			  {
				  throw DTS_ObjectMapper.createException(excResult);
			  }
			  return DTS_ObjectMapper.createObject(objectRet.m_handle, objectRet.m_type) 
			  			as DtsDbAdditionalAudiences;
		  }
		}
  
		/// <summary>
		/// From here on, the members call the DtsDbDiagComPrimitive group of native functions.
		/// </summary>
		public MCDDbRequest DbRequest
		{
		  get
		  {
			  GC.KeepAlive(this);

			  ObjectInfo_Struct objectRet = new ObjectInfo_Struct();
			  IntPtr excResult = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getDbRequest(Handle, 
			  																out objectRet);

			  if (excResult != IntPtr.Zero)
			  {
				  throw DTS_ObjectMapper.createException(excResult);
			  }
			  return DTS_ObjectMapper.createObject(objectRet.m_handle, objectRet.m_type) 
			  			as DtsDbRequest;
		  }
		}
  
		public MCDDbResponses DbResponses
		{
		  get
		  {
			  GC.KeepAlive(this);

			  ObjectInfo_Struct objectRet = new ObjectInfo_Struct();
			  IntPtr excResult = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getDbResponses(Handle, 
			  																out objectRet);

			  if (excResult != IntPtr.Zero)
			  {
				  throw DTS_ObjectMapper.createException(excResult);
			  }
			  return DTS_ObjectMapper.createObject(objectRet.m_handle, objectRet.m_type) 
			  			as DtsDbResponses;
		  }
		}
  
		public MCDDbFunctionalClasses DbFunctionalClasses
		{
		  get
		  {
			  GC.KeepAlive(this);

			  ObjectInfo_Struct objectRet = new ObjectInfo_Struct();
			  IntPtr excResult = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getDbFunctionalClasses(Handle, 
			  																out objectRet);

			  if (excResult != IntPtr.Zero)
			  {
				  throw DTS_ObjectMapper.createException(excResult);
			  }
			  return DTS_ObjectMapper.createObject(objectRet.m_handle, objectRet.m_type) 
			  			as DtsDbFunctionalClasses;
		  }
		}
  
		/// <summary>
		/// String pattern: the native call fills a String_Struct, and makeString builds the managed
		/// string after the error check has passed.
		/// </summary>
		public string Semantic
		{
		  get
		  {
			  GC.KeepAlive(this);

			  String_Struct ret = new String_Struct();

			  IntPtr excResult = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getSemantic(Handle, 
			  																out ret);

			  if (excResult != IntPtr.Zero)
			  {
				  throw DTS_ObjectMapper.createException(excResult);
			  }

			  // makeString is called only on success. On failure the exception is thrown first and
			  // the struct is never read.
			  return ret.makeString();
		  }
		}
  
		public MCDTransmissionMode TransmissionMode
		{
		  get
		  {
			  GC.KeepAlive(this);

			  MCDTransmissionMode ret;

			  IntPtr excResult = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getTransmissionMode(Handle, 
			  																out ret);

			  if (excResult != IntPtr.Zero)
			  {
				  throw DTS_ObjectMapper.createException(excResult);
			  }

			  return ret;
		  }
		}
  
		/// <summary>
		/// The native bool is returned as is. Each read makes a fresh native call, and nothing is
		/// cached.
		/// </summary>
		public bool IsApiExecutable
		{
		  get
		  {
			  GC.KeepAlive(this);

			  bool ret;

			  IntPtr excResult = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_isApiExecutable(Handle, 
			  																out ret);

			  if (excResult != IntPtr.Zero)
			  {
				  throw DTS_ObjectMapper.createException(excResult);
			  }

			  return ret;
		  }
		}
  
		public bool IsNoOperation
		{
		  get
		  {
			  GC.KeepAlive(this);

			  bool ret;

			  IntPtr excResult = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_isNoOperation(Handle, 
			  																out ret);

			  if (excResult != IntPtr.Zero)
			  {
				  throw DTS_ObjectMapper.createException(excResult);
			  }

			  return ret;
		  }
		}
  
		/// <summary>
		/// Returns DtsComPrimitiveType rather than an MCD-prefixed enum, but reads it in the same
		/// way as the other enum properties.
		/// </summary>
		public DtsComPrimitiveType ComPrimitiveType
		{
		  get
		  {
			  GC.KeepAlive(this);

			  DtsComPrimitiveType ret;

			  IntPtr excResult = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getComPrimitiveType(Handle, 
			  																out ret);

			  if (excResult != IntPtr.Zero)
			  {
				  throw DTS_ObjectMapper.createException(excResult);
			  }

			  return ret;
		  }
		}
  
		/// <summary>
		/// ID and DID use the same object pattern and both cast to DtsValue. They differ only in
		/// the native entry point.
		/// </summary>
		public MCDValue ID
		{
		  get
		  {
			  GC.KeepAlive(this);

			  ObjectInfo_Struct objectRet = new ObjectInfo_Struct();
			  IntPtr excResult = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getID(Handle, 
			  																out objectRet);

			  if (excResult != IntPtr.Zero)
			  {
				  throw DTS_ObjectMapper.createException(excResult);
			  }
			  return DTS_ObjectMapper.createObject(objectRet.m_handle, objectRet.m_type) 
			  			as DtsValue;
		  }
		}
  
		/// <summary>
		/// A method rather than a property, but it behaves the same: one native call per
		/// invocation, with a bool out value.
		/// </summary>
		public bool SupportsPDUInformation()
		{
			GC.KeepAlive(this);

			bool ret;

			IntPtr excResult = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_supportsPDUInformation(Handle, 
																			out ret);

			if (excResult != IntPtr.Zero)
			{
				throw DTS_ObjectMapper.createException(excResult);
			}

			return ret;
		}
  
		/// <summary>
		/// The enum type is passed through to the native call. The result is cast to
		/// DtsDbResponses, like the DbResponses property.
		/// </summary>
		public MCDDbResponses GetDbResponsesByType(MCDResponseType type)
		{
			GC.KeepAlive(this);

			ObjectInfo_Struct objectRet = new ObjectInfo_Struct();
			IntPtr excResult = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getDbResponsesByType(Handle, 
																			type, 
			  																out objectRet);

			if (excResult != IntPtr.Zero)
			{
				throw DTS_ObjectMapper.createException(excResult);
			}
			return DTS_ObjectMapper.createObject(objectRet.m_handle, objectRet.m_type) 
			  			as DtsDbResponses;
		}
  
		public DtsDbProtocolParameters DbProtocolParameters
		{
		  get
		  {
			  GC.KeepAlive(this);

			  ObjectInfo_Struct objectRet = new ObjectInfo_Struct();
			  IntPtr excResult = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getDbProtocolParameters(Handle, 
			  																out objectRet);

			  if (excResult != IntPtr.Zero)
			  {
				  throw DTS_ObjectMapper.createException(excResult);
			  }
			  return DTS_ObjectMapper.createObject(objectRet.m_handle, objectRet.m_type) 
			  			as DtsDbProtocolParameters;
		  }
		}
  
		/// <summary>
		/// The chart is converted to its native handle through getHandle. A chart that does not
		/// derive from MappedObject is handed to getHandle as null.
		/// </summary>
		public MCDDbEcuStateTransitions GetDbEcuStateTransitionsByDbObject(MCDDbEcuStateChart chart)
		{
			GC.KeepAlive(this);

			ObjectInfo_Struct objectRet = new ObjectInfo_Struct();
			// The handle of this object comes first and the chart handle second, matching the
			// native signature.
			IntPtr excResult = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getDbEcuStateTransitionsByDbObject(Handle, 
																			DTS_ObjectMapper.getHandle(chart as MappedObject), 
			  																out objectRet);

			if (excResult != IntPtr.Zero)
			{
				throw DTS_ObjectMapper.createException(excResult);
			}
			return DTS_ObjectMapper.createObject(objectRet.m_handle, objectRet.m_type) 
			  			as DtsDbEcuStateTransitions;
		}
  
		/// <summary>
		/// Looks up the same transitions as the ByDbObject overload, but keyed by a semantic string
		/// passed unchanged.
		/// </summary>
		public MCDDbEcuStateTransitions GetDbEcuStateTransitionsBySemantic(string semantic)
		{
			GC.KeepAlive(this);

			ObjectInfo_Struct objectRet = new ObjectInfo_Struct();
			IntPtr excResult = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getDbEcuStateTransitionsBySemantic(Handle, 
																			semantic, 
			  																out objectRet);

			if (excResult != IntPtr.Zero)
			{
				throw DTS_ObjectMapper.createException(excResult);
			}
			return DTS_ObjectMapper.createObject(objectRet.m_handle, objectRet.m_type) 
			  			as DtsDbEcuStateTransitions;
		}
  
		/// <summary>
		/// Precondition states follow the same two-overload scheme: by chart wrapper, or by
		/// semantic string.
		/// </summary>
		public MCDDbEcuStates GetDbPreConditionStatesByDbObject(MCDDbEcuStateChart chart)
		{
			GC.KeepAlive(this);

			ObjectInfo_Struct objectRet = new ObjectInfo_Struct();
			IntPtr excResult = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getDbPreConditionStatesByDbObject(Handle, 
																			DTS_ObjectMapper.getHandle(chart as MappedObject), 
			  																out objectRet);

			if (excResult != IntPtr.Zero)
			{
				throw DTS_ObjectMapper.createException(excResult);
			}
			return DTS_ObjectMapper.createObject(objectRet.m_handle, objectRet.m_type) 
			  			as DtsDbEcuStates;
		}
  
		public MCDDbEcuStates GetDbPreConditionStatesBySemantic(string semantic)
		{
			GC.KeepAlive(this);

			ObjectInfo_Struct objectRet = new ObjectInfo_Struct();
			IntPtr excResult = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getDbPreConditionStatesBySemantic(Handle, 
																			semantic, 
			  																out objectRet);

			if (excResult != IntPtr.Zero)
			{
				throw DTS_ObjectMapper.createException(excResult);
			}
			return DTS_ObjectMapper.createObject(objectRet.m_handle, objectRet.m_type) 
			  			as DtsDbEcuStates;
		}
  
		public MCDValue DID
		{
		  get
		  {
			  GC.KeepAlive(this);

			  ObjectInfo_Struct objectRet = new ObjectInfo_Struct();
			  IntPtr excResult = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getDID(Handle, 
			  																out objectRet);

			  if (excResult != IntPtr.Zero)
			  {
				  throw DTS_ObjectMapper.createException(excResult);
			  }
			  return DTS_ObjectMapper.createObject(objectRet.m_handle, objectRet.m_type) 
			  			as DtsValue;
		  }
		}
  
		/// <summary>
		/// HasDID is a separate native query. DID itself is fetched only through its own call.
		/// </summary>
		public bool HasDID
		{
		  get
		  {
			  GC.KeepAlive(this);

			  bool ret;

			  IntPtr excResult = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_hasDID(Handle, 
			  																out ret);

			  if (excResult != IntPtr.Zero)
			  {
				  throw DTS_ObjectMapper.createException(excResult);
			  }

			  return ret;
		  }
		}
  
		/// <summary>
		/// String pattern, read through the DtsDbDiagComPrimitive group, unlike the DtsDbObject
		/// strings that follow.
		/// </summary>
		public string InternalShortName
		{
		  get
		  {
			  GC.KeepAlive(this);

			  String_Struct ret = new String_Struct();

			  IntPtr excResult = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getInternalShortName(Handle, 
			  																out ret);

			  if (excResult != IntPtr.Zero)
			  {
				  throw DTS_ObjectMapper.createException(excResult);
			  }

			  return ret.makeString();
		  }
		}
  
		/// <summary>
		/// The four properties starting here read strings through the DtsDbObject group of native
		/// calls.
		/// </summary>
		public string LongNameID
		{
		  get
		  {
			  GC.KeepAlive(this);

			  String_Struct ret = new String_Struct();

			  IntPtr excResult = CSWrap.CSNIDTS_DtsDbObject_getLongNameID(Handle, 
			  																out ret);

			  if (excResult != IntPtr.Zero)
			  {
				  throw DTS_ObjectMapper.createException(excResult);
			  }

			  return ret.makeString();
		  }
		}
  
		public string DescriptionID
		{
		  get
		  {
			  GC.KeepAlive(this);

			  String_Struct ret = new String_Struct();

			  IntPtr excResult = CSWrap.CSNIDTS_DtsDbObject_getDescriptionID(Handle, 
			  																out ret);

			  if (excResult != IntPtr.Zero)
			  {
				  throw DTS_ObjectMapper.createException(excResult);
			  }

			  return ret.makeString();
		  }
		}
  
		public string UniqueObjectIdentifier
		{
		  get
		  {
			  GC.KeepAlive(this);

			  String_Struct ret = new String_Struct();

			  IntPtr excResult = CSWrap.CSNIDTS_DtsDbObject_getUniqueObjectIdentifier(Handle, 
			  																out ret);

			  if (excResult != IntPtr.Zero)
			  {
				  throw DTS_ObjectMapper.createException(excResult);
			  }

			  return ret.makeString();
		  }
		}
  
		public string DatabaseFile
		{
		  get
		  {
			  GC.KeepAlive(this);

			  String_Struct ret = new String_Struct();

			  IntPtr excResult = CSWrap.CSNIDTS_DtsDbObject_getDatabaseFile(Handle, 
			  																out ret);

			  if (excResult != IntPtr.Zero)
			  {
				  throw DTS_ObjectMapper.createException(excResult);
			  }

			  return ret.makeString();
		  }
		}
  
		/// <summary>
		/// Description, ShortName and LongName read through the DtsNamedObject group. Each read
		/// allocates a new managed string.
		/// </summary>
		public string Description
		{
		  get
		  {
			  GC.KeepAlive(this);

			  String_Struct ret = new String_Struct();

			  IntPtr excResult = CSWrap.CSNIDTS_DtsNamedObject_getDescription(Handle, 
			  																out ret);

			  if (excResult != IntPtr.Zero)
			  {
				  throw DTS_ObjectMapper.createException(excResult);
			  }

			  return ret.makeString();
		  }
		}
  
		public string ShortName
		{
		  get
		  {
			  GC.KeepAlive(this);

			  String_Struct ret = new String_Struct();

			  IntPtr excResult = CSWrap.CSNIDTS_DtsNamedObject_getShortName(Handle, 
			  																out ret);

			  if (excResult != IntPtr.Zero)
			  {
				  throw DTS_ObjectMapper.createException(excResult);
			  }

			  return ret.makeString();
		  }
		}
  
		public string LongName
		{
		  get
		  {
			  GC.KeepAlive(this);

			  String_Struct ret = new String_Struct();

			  IntPtr excResult = CSWrap.CSNIDTS_DtsNamedObject_getLongName(Handle, 
			  																out ret);

			  if (excResult != IntPtr.Zero)
			  {
				  throw DTS_ObjectMapper.createException(excResult);
			  }

			  return ret.makeString();
		  }
		}
  
		/// <summary>
		/// Numeric string ID from the DtsNamedObject group, returned without conversion.
		/// </summary>
		public uint StringID
		{
		  get
		  {
			  GC.KeepAlive(this);

			  uint ret;

			  IntPtr excResult = CSWrap.CSNIDTS_DtsNamedObject_getStringID(Handle, 
			  																out ret);

			  if (excResult != IntPtr.Zero)
			  {
				  throw DTS_ObjectMapper.createException(excResult);
			  }

			  return ret;
		  }
		}
  
		/// <summary>
		/// ObjectType and ObjectID come from the DtsObject group, the most general group in this
		/// wrapper.
		/// </summary>
		public MCDObjectType ObjectType
		{
		  get
		  {
			  GC.KeepAlive(this);

			  MCDObjectType ret;

			  IntPtr excResult = CSWrap.CSNIDTS_DtsObject_getObjectType(Handle, 
			  																out ret);

			  if (excResult != IntPtr.Zero)
			  {
				  throw DTS_ObjectMapper.createException(excResult);
			  }

			  return ret;
		  }
		}
  
		/// <summary>
		/// Last member. Like every other member it does not check for a zero Handle before calling
		/// native code.
		/// </summary>
		public uint ObjectID
		{
		  get
		  {
			  GC.KeepAlive(this);

			  uint ret;

			  IntPtr excResult = CSWrap.CSNIDTS_DtsObject_getObjectID(Handle, 
			  																out ret);

			  if (excResult != IntPtr.Zero)
			  {
				  throw DTS_ObjectMapper.createException(excResult);
			  }

			  return ret;
		  }
		}
  }
}
