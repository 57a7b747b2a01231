using System;
namespace Calrito.Dts {
  /// <summary>
  /// The C#-specific implementation of the <see cref="DtsDbStartCommunication"/>-Interface..
  /// </summary>
  internal class DtsDbStartCommunicationImpl : MappedObject, DtsDbStartCommunication {
    /// <summary>
    /// Constructor for the C#-specific implementation of <see cref="DtsDbStartCommunication"/> .
    /// </summary>
    /// <param name="handle">The handle to the DTS object.</param>
    public DtsDbStartCommunicationImpl(IntPtr handle) {
      // The handle is set before registration so the mapper stores this wrapper under the right
      // key.
      this.Handle = handle;
      DTS_ObjectMapper.registerObject(this.Handle, this);
    }
    public void Dispose() {
      this.Dispose(true);
      GC.SuppressFinalize(this);
    }
    protected virtual void Dispose(bool disposing) {
      // The check makes Dispose idempotent. After the first call the handle is zero and nothing is
      // unregistered again.
      if (this.Handle != IntPtr.Zero) {
        DTS_ObjectMapper.unregisterObject(this.Handle);
        this.Handle = IntPtr.Zero;
      }
    }
    /// <summary>
    /// This runs only when Dispose was never called, and it unregisters the handle the same way.
    /// </summary>
    ~DtsDbStartCommunicationImpl() {
      this.Dispose(false);
    }
    /// <summary>
    /// The handle to the DTS object.
    /// </summary>
    public IntPtr Handle {
      get {
        return this.m_dtsHandle;
      }
      set {
        this.m_dtsHandle = value;
      }
    }
    /// <summary>
    /// Gets the database object representing the request of the communication primitive.
    /// </summary>
    public MCDDbRequest DbRequest {
      // Every access makes a fresh native call and asks the mapper for the wrapper. No request
      // object is stored on this class.
      get {
        GC.KeepAlive(this);
        ObjectInfo_Struct info;
        info = new ObjectInfo_Struct();
        IntPtr error = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getDbRequest(this.Handle, out info);
        if (error != IntPtr.Zero) { throw DTS_ObjectMapper.createException(error); }
        // `as` turns a mapped object of another type into null rather than throwing, so callers
        // must allow for a null DbRequest.
        return DTS_ObjectMapper.createObject(info.m_handle, info.m_type) as DtsDbRequest;
      }
    }
    /// <summary>
    /// Gets the collection of response objects representing the possible positive and negative responses.
    /// </summary>
    public MCDDbResponses DbResponses {
      get {
        GC.KeepAlive(this);
        ObjectInfo_Struct info;
        info = new ObjectInfo_Struct();
        IntPtr error = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getDbResponses(this.Handle, out info);
        if (error != IntPtr.Zero) { throw DTS_ObjectMapper.createException(error); }
        // Like DbRequest, this returns null instead of throwing if the mapper yields something
        // other than DtsDbResponses.
        return DTS_ObjectMapper.createObject(info.m_handle, info.m_type) as DtsDbResponses;
      }
    }
    /// <summary>
    /// Gets the collection which contains references to functional classes. If no functional class is referenced
    /// the collection will be empty.
    /// </summary>
    public MCDDbFunctionalClasses DbFunctionalClasses {
      get {
        GC.KeepAlive(this);
        ObjectInfo_Struct info;
        info = new ObjectInfo_Struct();
        IntPtr error = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getDbFunctionalClasses(this.Handle, out info);
        if (error != IntPtr.Zero) { throw DTS_ObjectMapper.createException(error); }
        return DTS_ObjectMapper.createObject(info.m_handle, info.m_type) as DtsDbFunctionalClasses;
      }
    }
    /// <summary>
    /// Gets the focus of the communication primitive.
    /// </summary>
    public string Semantic {
      get {
        GC.KeepAlive(this);
        String_Struct str;
        str = new String_Struct();
        IntPtr error = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getSemantic(this.Handle, out str);
        if (error != IntPtr.Zero) { throw DTS_ObjectMapper.createException(error); }
        return str.makeString();
      }
    }
    /// <summary>
    /// Gets the transmission mode of the diagnostic communication primitive.
    /// </summary>
    public MCDTransmissionMode TransmissionMode {
      get {
        GC.KeepAlive(this);
        MCDTransmissionMode result;
        // The native call writes the enum value directly, so values outside the declared
        // MCDTransmissionMode members pass through unchecked.
        IntPtr error = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getTransmissionMode(this.Handle, out result);
        if (error != IntPtr.Zero) { throw DTS_ObjectMapper.createException(error); }
        return result;
      }
    }
    /// <summary>
    /// Gets the true if the diagnostic communication primitive is started by the API by default. False if it
    /// should not be started by the API, true otherwise.
    /// </summary>
    public bool IsApiExecutable {
      get {
        GC.KeepAlive(this);
        bool result;
        IntPtr error = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_isApiExecutable(this.Handle, out result);
        if (error != IntPtr.Zero) { throw DTS_ObjectMapper.createException(error); }
        return result;
      }
    }
    /// <summary>
    /// Gets the returns true, if no context range includes a particular service and therefore none is sent.
    /// </summary>
    public bool IsNoOperation {
      get {
        GC.KeepAlive(this);
        bool result;
        IntPtr error = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_isNoOperation(this.Handle, out result);
        if (error != IntPtr.Zero) { throw DTS_ObjectMapper.createException(error); }
        return result;
      }
    }
    /// <summary>
    /// Gets the type of the CommunicationPrimitive. The type is instance, if this object represents a context
    /// range else the type is class.
    /// </summary>
    public DtsComPrimitiveType ComPrimitiveType {
      get {
        GC.KeepAlive(this);
        DtsComPrimitiveType result;
        // The result tells a context-range instance from a class. DID validity below depends on
        // this type.
        IntPtr error = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getComPrimitiveType(this.Handle, out result);
        if (error != IntPtr.Zero) { throw DTS_ObjectMapper.createException(error); }
        return result;
      }
    }
    /// <summary>
    /// Gets the identifier of the diagnostic communication primitive, e.g. the service identifier.
    /// </summary>
    public MCDValue ID {
      get {
        GC.KeepAlive(this);
        ObjectInfo_Struct info;
        info = new ObjectInfo_Struct();
        IntPtr error = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getID(this.Handle, out info);
        if (error != IntPtr.Zero) { throw DTS_ObjectMapper.createException(error); }
        // The identifier is wrapped as DtsValue. If the mapper produces another type, null is
        // returned.
        return DTS_ObjectMapper.createObject(info.m_handle, info.m_type) as DtsValue;
      }
    }
    /// <summary>
    /// Returns true if the communication primitive supports PDU information (Coding, encoded value, decoded
    /// value).
    /// </summary>
    public bool SupportsPDUInformation() {
      GC.KeepAlive(this);
      bool result;
      IntPtr error = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_supportsPDUInformation(this.Handle, out result);
      if (error != IntPtr.Zero) { throw DTS_ObjectMapper.createException(error); }
      return result;
    }
    /// <summary>
    /// Returns the collection of responses which match the given response type.
    /// </summary>
    public MCDDbResponses GetDbResponsesByType(MCDResponseType type) {
      GC.KeepAlive(this);
      ObjectInfo_Struct info;
      info = new ObjectInfo_Struct();
      // The response type goes to the native call unchanged, and the filtering is done natively.
      IntPtr error = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getDbResponsesByType(this.Handle, type, out info);
      if (error != IntPtr.Zero) { throw DTS_ObjectMapper.createException(error); }
      return DTS_ObjectMapper.createObject(info.m_handle, info.m_type) as DtsDbResponses;
    }
    /// <summary>
    /// Gets the object with the communication parameters of a diagnostic communication primitive.
    /// </summary>
    public DtsDbProtocolParameters DbProtocolParameters {
      get {
        GC.KeepAlive(this);
        ObjectInfo_Struct info;
        info = new ObjectInfo_Struct();
        IntPtr error = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getDbProtocolParameters(this.Handle, out info);
        if (error != IntPtr.Zero) { throw DTS_ObjectMapper.createException(error); }
        return DTS_ObjectMapper.createObject(info.m_handle, info.m_type) as DtsDbProtocolParameters;
      }
    }
    /// <summary>
    /// Returns the collection of ECU state transitions, which has a reference of the specified EcuStateChart.
    /// </summary>
    public MCDDbEcuStateTransitions GetDbEcuStateTransitionsByDbObject(MCDDbEcuStateChart chart) {
      GC.KeepAlive(this);
      ObjectInfo_Struct info;
      info = new ObjectInfo_Struct();
      // The chart is reduced to its native handle through MappedObject. A chart not derived from
      // MappedObject becomes null before getHandle sees it.
      IntPtr error = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getDbEcuStateTransitionsByDbObject(this.Handle, DTS_ObjectMapper.getHandle(chart as MappedObject), out info);
      if (error != IntPtr.Zero) { throw DTS_ObjectMapper.createException(error); }
      return DTS_ObjectMapper.createObject(info.m_handle, info.m_type) as DtsDbEcuStateTransitions;
    }
    /// <summary>
    /// Returns the collection of ECU state transitions which have the given semantic.
    /// </summary>
    public MCDDbEcuStateTransitions GetDbEcuStateTransitionsBySemantic(string semantic) {
      GC.KeepAlive(this);
      ObjectInfo_Struct info;
      info = new ObjectInfo_Struct();
      // The semantic string is handed to the native call as given, and matching happens natively.
      IntPtr error = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getDbEcuStateTransitionsBySemantic(this.Handle, semantic, out info);
      if (error != IntPtr.Zero) { throw DTS_ObjectMapper.createException(error); }
      return DTS_ObjectMapper.createObject(info.m_handle, info.m_type) as DtsDbEcuStateTransitions;
    }
    /// <summary>
    /// Returns the collection of ECU states in which this communication primitive shall be sent, which have a
    /// reference of the specified EcuStateChart.
    /// </summary>
    public MCDDbEcuStates GetDbPreConditionStatesByDbObject(MCDDbEcuStateChart chart) {
      GC.KeepAlive(this);
      ObjectInfo_Struct info;
      info = new ObjectInfo_Struct();
      // The same handle conversion applies as for state transitions: only charts derived from
      // MappedObject carry a handle through the `as` cast.
      IntPtr error = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getDbPreConditionStatesByDbObject(this.Handle, DTS_ObjectMapper.getHandle(chart as MappedObject), out info);
      if (error != IntPtr.Zero) { throw DTS_ObjectMapper.createException(error); }
      return DTS_ObjectMapper.createObject(info.m_handle, info.m_type) as DtsDbEcuStates;
    }
    /// <summary>
    /// Returns the collection of ECU states which have the given semantic.
    /// </summary>
    public MCDDbEcuStates GetDbPreConditionStatesBySemantic(string semantic) {
      GC.KeepAlive(this);
      ObjectInfo_Struct info;
      info = new ObjectInfo_Struct();
      // The semantic string is passed on unchanged, so any case or format rules are those of the
      // native lookup.
      IntPtr error = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getDbPreConditionStatesBySemantic(this.Handle, semantic, out info);
      if (error != IntPtr.Zero) { throw DTS_ObjectMapper.createException(error); }
      return DTS_ObjectMapper.createObject(info.m_handle, info.m_type) as DtsDbEcuStates;
    }
    /// <summary>
    /// Gets the data identifier. Valid if ComPrimitiveType is 'FutureUse', 'SubfunctionIdentifier',
    /// 'CDDBNonISO'. Returns null if the 'id' is not a data identifier, e.g. the service 'start_diagnostic_session'.
    /// </summary>
    public MCDValue DID {
      get {
        GC.KeepAlive(this);
        ObjectInfo_Struct info;
        info = new ObjectInfo_Struct();
        // Null can mean there is no data identifier or that the mapped object is not a DtsValue.
        // HasDID tells the first case apart without building a value.
        IntPtr error = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getDID(this.Handle, out info);
        if (error != IntPtr.Zero) { throw DTS_ObjectMapper.createException(error); }
        return DTS_ObjectMapper.createObject(info.m_handle, info.m_type) as DtsValue;
      }
    }
    /// <summary>
    /// Returns true if the communication primitive has a data identifier.
    /// </summary>
    public bool HasDID {
      get {
        GC.KeepAlive(this);
        bool result;
        // This asks the native side directly whether a data identifier exists, with no value
        // object created.
        IntPtr error = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_hasDID(this.Handle, out result);
        if (error != IntPtr.Zero) { throw DTS_ObjectMapper.createException(error); }
        return result;
      }
    }
    /// <summary>
    /// Gets the internal short name.
    /// </summary>
    public string InternalShortName {
      get {
        GC.KeepAlive(this);
        String_Struct str;
        str = new String_Struct();
        // This is a separate native getter from ShortName, so the two names can differ for the
        // same primitive.
        IntPtr error = CSWrap.CSNIDTS_DtsDbDiagComPrimitive_getInternalShortName(this.Handle, out str);
        if (error != IntPtr.Zero) { throw DTS_ObjectMapper.createException(error); }
        return str.makeString();
      }
    }
    /// <summary>
    /// Gets the interface object that is not further qualified (e.g. by any variant), idetified by the value
    /// LongNameID.
    /// </summary>
    public string LongNameID {
      get {
        GC.KeepAlive(this);
        String_Struct str;
        str = new String_Struct();
        // The DtsDbObject, DtsNamedObject and DtsObject entry points are shared. They are called
        // here with this primitive's handle, as in the caption wrapper.
        IntPtr error = CSWrap.CSNIDTS_DtsDbObject_getLongNameID(this.Handle, out str);
        if (error != IntPtr.Zero) { throw DTS_ObjectMapper.createException(error); }
        return str.makeString();
      }
    }
    /// <summary>
    /// Gets the interface object that is not further qualified (e.g. by any variant), idetified by the value
    /// DescriptionID.
    /// </summary>
    public string DescriptionID {
      get {
        GC.KeepAlive(this);
        String_Struct str;
        str = new String_Struct();
        IntPtr error = CSWrap.CSNIDTS_DtsDbObject_getDescriptionID(this.Handle, out str);
        if (error != IntPtr.Zero) { throw DTS_ObjectMapper.createException(error); }
        return str.makeString();
      }
    }
    /// <summary>
    /// Gets the interface object that is not further qualified (e.g. by any variant), idetified by the value
    /// UniqueObjectIdentifier.
    /// </summary>
    public string UniqueObjectIdentifier {
      get {
        GC.KeepAlive(this);
        String_Struct str;
        str = new String_Struct();
        IntPtr error = CSWrap.CSNIDTS_DtsDbObject_getUniqueObjectIdentifier(this.Handle, out str);
        if (error != IntPtr.Zero) { throw DTS_ObjectMapper.createException(error); }
        return str.makeString();
      }
    }
    /// <summary>
    /// Gets the path and file name of the database that owns the object.
    /// </summary>
    public string DatabaseFile {
      get {
        GC.KeepAlive(this);
        String_Struct str;
        str = new String_Struct();
        IntPtr error = CSWrap.CSNIDTS_DtsDbObject_getDatabaseFile(this.Handle, out str);
        if (error != IntPtr.Zero) { throw DTS_ObjectMapper.createException(error); }
        return str.makeString();
      }
    }
    /// <summary>
    /// Gets the resolved description of the object.
    /// </summary>
    public string Description {
      get {
        GC.KeepAlive(this);
        String_Struct str;
        str = new String_Struct();
        IntPtr error = CSWrap.CSNIDTS_DtsNamedObject_getDescription(this.Handle, out str);
        if (error != IntPtr.Zero) { throw DTS_ObjectMapper.createException(error); }
        return str.makeString();
      }
    }
    /// <summary>
    /// Gets the resolved short name of the object.
    /// </summary>
    public string ShortName {
      get {
        GC.KeepAlive(this);
        String_Struct str;
        str = new String_Struct();
        IntPtr error = CSWrap.CSNIDTS_DtsNamedObject_getShortName(this.Handle, out str);
        if (error != IntPtr.Zero) { throw DTS_ObjectMapper.createException(error); }
        return str.makeString();
      }
    }
    /// <summary>
    /// Gets the resolved long name of the object.
    /// </summary>
    public string LongName {
      get {
        GC.KeepAlive(this);
        String_Struct str;
        str = new String_Struct();
        IntPtr error = CSWrap.CSNIDTS_DtsNamedObject_getLongName(this.Handle, out str);
        if (error != IntPtr.Zero) { throw DTS_ObjectMapper.createException(error); }
        return str.makeString();
      }
    }
    /// <summary>
    /// Gets the string identifier of the longName and description. This string identifier can be used to query
    /// service translations by using method queryServiceTranslationByStringID (DSession).
    /// </summary>
    public uint StringID {
      get {
        GC.KeepAlive(this);
        uint result;
        // StringID keys the translations of LongName and Description and is not a display value.
        IntPtr error = CSWrap.CSNIDTS_DtsNamedObject_getStringID(this.Handle, out result);
        if (error != IntPtr.Zero) { throw DTS_ObjectMapper.createException(error); }
        return result;
      }
    }
    /// <summary>
    /// Gets the type of the object.
    /// </summary>
    public MCDObjectType ObjectType {
      get {
        GC.KeepAlive(this);
        MCDObjectType result;
        IntPtr error = CSWrap.CSNIDTS_DtsObject_getObjectType(this.Handle, out result);
        if (error != IntPtr.Zero) { throw DTS_ObjectMapper.createException(error); }
        return result;
      }
    }
    /// <summary>
    /// Gets the object identifier of the object. The identifier is unique within the database in which the object
    /// is stored.
    /// </summary>
    public uint ObjectID {
      get {
        GC.KeepAlive(this);
        uint result;
        // ObjectID is unique only within its own database, so objects loaded from different
        // database files can share one.
        IntPtr error = CSWrap.CSNIDTS_DtsObject_getObjectID(this.Handle, out result);
        if (error != IntPtr.Zero) { throw DTS_ObjectMapper.createException(error); }
        return result;
      }
    }
    /// <summary>
    /// The handle to the DTS object.
    /// </summary>
    protected IntPtr m_dtsHandle = IntPtr.Zero;
  }
}
