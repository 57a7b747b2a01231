/*
 * Declares the shared contracts that the Dts object layer builds on. DtsObject adds an object type
 * and numeric ID to MCDObject, and DtsNamedObject adds short, long and description names plus a
 * uint string ID. DtsCollection adds a count, lookup by position and a non-generic enumerator. The
 * remaining interfaces are capability slices: configuration items, data primitives, function
 * nodes, jobs, parameters and events. More specific interfaces combine these slices by multiple
 * inheritance, as DtsRequestParameter does with DtsNamedObject, DtsObject and DtsParameter. Only
 * signatures are declared here, so the types hold no state and run no code.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Calrito.Dts
{
    // The Dts interfaces that many objects share. Each one declares the members that the wrappers
    // implement through the CSNIDTS_<Interface>_* entry points of the same name.
    public interface DtsCollection : DtsObject, MCDCollection
    {
        /// <summary>
        /// Count and the index below are both uint, so they compare without casts. A count-down
        /// loop written as i &gt;= 0 never ends on a uint, because decrementing 0 wraps to
        /// 4294967295.
        /// </summary>
        uint Count { get; }
        /// <summary>
        /// Returns the base MCDObject. The typed collections in the database interfaces declare
        /// their own GetItemByIndex next to this one with a narrower return type, which spares the
        /// caller a cast.
        /// </summary>
        MCDObject GetObjectItemByIndex(uint index);
        /// <summary>
        /// A non-generic IEnumerator, so foreach over a DtsCollection types each item as object.
        /// ToList and ToArray on the typed collections give typed elements instead.
        /// </summary>
        IEnumerator GetEnumerator();
    }
    public interface DtsConfigurationItem : MCDConfigurationItem
    {
        MCDDbConfigurationItem DbObject { get; }
        MCDValue ItemValue { get; }
        /// <summary>
        /// HasError and Error form a pair, so a caller can test for an error with a bool before
        /// working with the MCDError object.
        /// </summary>
        bool HasError { get; }
        MCDError Error { get; }
    }
    /// <summary>
    /// Extends no other interface, so only types that list it gain these buffer and repetition
    /// members.
    /// </summary>
    public interface DtsDataPrimitive
    {
        /// <summary>
        /// A ushort caps the buffer size at 65535. An int such as 70000 needs an explicit cast, and
        /// an unchecked cast wraps it to 4464 (70000 minus 65536).
        /// </summary>
        ushort ResultBufferSize { get; set; }
        MCDRepetitionState RepetitionState { get; }
        /// <summary>
        /// Settable and a ushort here, while DtsDbDataPrimitive.RepetitionTime is a read-only uint.
        /// Copying the database value into this one needs a narrowing cast with the same wrap, so
        /// 70000 becomes 4464.
        /// </summary>
        ushort RepetitionTime { get; set; }
        void StartRepetition();
        void StopRepetition();
        void UpdateRepetitionParameters();
        /// <summary>
        /// The period is an unsigned uint but the cycle count is a signed int, so negative counts
        /// pass the compiler. The interface fixes no unit for either value.
        /// </summary>
        void StartCyclicSend(uint cyclicTime, int numSendCycles);
    }
    /// <summary>
    /// Extends nothing itself. DtsDbFunctionNode combines it with DtsDbObject and
    /// MCDDbFunctionNode, and these members reach callers through interfaces that list it.
    /// </summary>
    public interface DtsDbBaseFunctionNode
    {
        MCDDbComponentConnectors DbComponentConnectors { get; }
        MCDDbFunctionInParameters DbFunctionInParams { get; }
        MCDDbFunctionOutParameters DbFunctionOutParams { get; }
        MCDVersion Version { get; }
        MCDAudience AudienceState { get; }
        MCDDbJobs DbMultipleEcuJobs { get; }
    }
    public interface DtsDbConfigurationItem : MCDDbConfigurationItem
    {
        uint BitLength { get; }
        /// <summary>
        /// BitPos is a ushort here but a byte on DtsDbParameter and DtsParameter. Code that handles
        /// both kinds of position should widen to ushort rather than narrow to byte.
        /// </summary>
        ushort BitPos { get; }
        uint BytePos { get; }
        MCDDataType DataType { get; }
        MCDDbUnit DbUnit { get; }
        MCDConstraint InternalConstraint { get; }
        MCDInterval Interval { get; }
        string Semantic { get; }
        MCDTextTableElements TextTableElements { get; }
        bool IsComplex { get; }
        MCDDbSpecialDataGroups DbSDGs { get; }
    }
    public interface DtsDbDataPrimitive : MCDDbDataPrimitive
    {
        MCDDbAccessLevel AccessLevel { get; }
        MCDRepetitionMode RepetitionMode { get; }
        MCDDbSpecialDataGroups DbSDGs { get; }
        /// <summary>
        /// The relation is chosen by a free string rather than an enum, so the compiler does not
        /// check the relation type passed in.
        /// </summary>
        MCDDbDataPrimitives GetRelatedDataPrimitives(string relationType);
        uint RepetitionTime { get; }
        MCDAudience AudienceState { get; }
        MCDDbAdditionalAudiences DbDisabledAdditionalAudiences { get; }
        MCDDbAdditionalAudiences DbEnabledAdditionalAudiences { get; }
    }
    public interface DtsDbDiagComPrimitive : MCDDbDiagComPrimitive
    {
        MCDDbRequest DbRequest { get; }
        MCDDbResponses DbResponses { get; }
        MCDDbFunctionalClasses DbFunctionalClasses { get; }
        string Semantic { get; }
        MCDTransmissionMode TransmissionMode { get; }
        bool IsApiExecutable { get; }
        bool IsNoOperation { get; }
        DtsComPrimitiveType ComPrimitiveType { get; }
        MCDValue ID { get; }
        bool SupportsPDUInformation();
        MCDDbResponses GetDbResponsesByType(MCDResponseType type);
        /// <summary>
        /// Returns the Dts-typed DtsDbProtocolParameters rather than an MCD collection, so its
        /// GetItemByIndex and GetItemByName yield DtsDbProtocolParameter without a cast.
        /// </summary>
        DtsDbProtocolParameters DbProtocolParameters { get; }
        /// <summary>
        /// Transitions and precondition states can each be looked up two ways: by a chart object or
        /// by a semantic string. Both forms return the same collection type.
        /// </summary>
        MCDDbEcuStateTransitions GetDbEcuStateTransitionsByDbObject(MCDDbEcuStateChart chart);
        MCDDbEcuStateTransitions GetDbEcuStateTransitionsBySemantic(string semantic);
        MCDDbEcuStates GetDbPreConditionStatesByDbObject(MCDDbEcuStateChart chart);
        MCDDbEcuStates GetDbPreConditionStatesBySemantic(string semantic);
        MCDValue DID { get; }
        bool HasDID { get; }
        string InternalShortName { get; }
    }
    public interface DtsDbDiagService : MCDDbDiagService
    {
        MCDRuntimeMode RuntimeMode { get; }
    }
    public interface DtsDbEcu
    {
        MCDDbLocations DbLocations { get; }
    }
    public interface DtsDbJob : MCDDbJob
    {
        MCDVersion Version { get; }
        string ParentName { get; }
        bool IsReducedResultEnabled { get; }
        string SourceFilePath { get; }
        MCDDbCodeInformations DbCodeInformations { get; }
    }
    public interface DtsDbObject : MCDDbObject
    {
        string LongNameID { get; }
        string DescriptionID { get; }
        string UniqueObjectIdentifier { get; }
        string DatabaseFile { get; }
    }
    public interface DtsDbParameter : MCDDbParameter
    {
        /// <summary>
        /// Position and size come in mixed widths: BytePos and ByteLength are uint, BitPos is a
        /// byte, and BitLength further down is a uint.
        /// </summary>
        uint BytePos { get; }
        byte BitPos { get; }
        uint ByteLength { get; }
        ushort DecimalPlaces { get; }
        MCDValue DefaultValue { get; }
        ushort MaxLength { get; }
        ushort MinLength { get; }
        MCDDataType ParameterType { get; }
        ushort Radix { get; }
        string Unit { get; }
        uint DisplayLevel { get; }
        string Semantic { get; }
        MCDInterval Interval { get; }
        MCDDbParameters DbParameters { get; }
        DtsParameterMetaInfo ParameterMetaInformation { get; }
        bool IsConstant { get; }
        MCDConstraint InternalConstraint { get; }
        string UnitTextID { get; }
        uint BitLength { get; }
        MCDDbTable DbTable { get; }
        MCDDbParameter DbTableKeyParam { get; }
        MCDDbParameters DbTableStructParams { get; }
        MCDValues Keys { get; }
        MCDDbParameters GetStructureByKey(MCDValue key);
        MCDTextTableElements TextTableElements { get; }
        MCDParameterType MCDParameterType { get; }
        MCDDataType DataType { get; }
        /// <summary>
        /// These form two conversion pairs: physical and internal values, and internal values and
        /// PDU fragments. With only these four methods, getting from a physical value to PDU bytes
        /// takes both steps through the internal value.
        /// </summary>
        MCDValue GetInternalFromPhysicalValue(MCDValue pValue);
        MCDValue GetInternalValueFromPDUFragment(MCDValue pValue);
        MCDValue GetPDUFragmentFromInternalValue(MCDValue pValue);
        MCDValue GetPhysicalFromInternalValue(MCDValue pValue);
        MCDValue CodedDefaultValue { get; }
        MCDIntervals ValidInternalIntervals { get; }
        MCDIntervals ValidPhysicalIntervals { get; }
        MCDConstraint PhysicalConstraint { get; }
        MCDDbSpecialDataGroups DbSDGs { get; }
        uint ODXBytePos { get; }
        MCDDbUnit DbUnit { get; }
        MCDDbParameter LengthKey { get; }
        bool IsVariableLength { get; }
        /// <summary>
        /// HasPhysicalConstraint, HasDbUnit, HasDefaultValue and HasInternalConstraint pair with
        /// PhysicalConstraint, DbUnit, DefaultValue and InternalConstraint, giving a bool test for
        /// each.
        /// </summary>
        bool HasPhysicalConstraint { get; }
        bool HasDbUnit { get; }
        MCDDataType CodedParameterType { get; }
        DtsDbDataObjectProp DbDataObjectProp { get; }
        uint DtsMaxNumberOfItems { get; }
        string TableRowShortName { get; }
        MCDDbDiagTroubleCodes DbDTCs { get; }
        bool HasDefaultValue { get; }
        bool HasInternalConstraint { get; }
    }
    public interface DtsDiagComPrimitive : MCDDiagComPrimitive
    {
        void Cancel();
        MCDResult ExecuteSync();
        MCDDbDiagComPrimitive DbObject { get; }
        MCDErrors Errors { get; }
        MCDRequest Request { get; }
        void ResetToDefaultValue(string parameterName);
        void ResetToDefaultValues();
        /// <summary>
        /// There are three synchronous forms. ExecuteSync returns one MCDResult,
        /// ExecuteSyncWithResultState a result state, and ExecuteSyncWithResults a collection.
        /// </summary>
        MCDResultState ExecuteSyncWithResultState();
        MCDResults ExecuteSyncWithResults();
        MCDObject Parent { get; }
        uint UniqueRuntimeID { get; }
        MCDDiagComPrimitiveState State { get; }
        void ExecuteAsync();
        MCDResults FetchResults(int numReq);
        MCDResultState ResultState { get; }
        string InternalShortName { get; }
        /// <summary>
        /// Ten events follow, each with its own delegate type, so a handler subscribes per
        /// notification kind.
        /// </summary>
        event OnPrimitiveBufferOverflow PrimitiveBufferOverflow;
        event OnPrimitiveCanceledDuringExecution PrimitiveCanceledDuringExecution;
        event OnPrimitiveCanceledFromQueue PrimitiveCanceledFromQueue;
        event OnPrimitiveError PrimitiveError;
        event OnPrimitiveHasIntermediateResult PrimitiveHasIntermediateResult;
        event OnPrimitiveHasResult PrimitiveHasResult;
        event OnPrimitiveJobInfo PrimitiveJobInfo;
        event OnPrimitiveProgressInfo PrimitiveProgressInfo;
        event OnPrimitiveRepetitionStopped PrimitiveRepetitionStopped;
        event OnPrimitiveTerminated PrimitiveTerminated;
    }
    /// <summary>
    /// A single event shape. EventType and EventId sit beside payload properties of many kinds,
    /// from primitive results and progress to clamp, link and interface status.
    /// </summary>
    public interface DtsEvent
    {
        DtsEventType EventType { get; }
        DtsEventId EventId { get; }
        MCDError Error { get; }
        MCDDiagComPrimitive DiagComPrimitive { get; }
        string JobInfo { get; }
        /// <summary>
        /// Progress is a byte, so it holds 0 to 255. DtsJob.Progress uses the same width.
        /// </summary>
        byte Progress { get; }
        MCDResultState ResultState { get; }
        MCDLockState LockState { get; }
        MCDLogicalLink LogicalLink { get; }
        MCDLogicalLinkState LogicalLinkState { get; }
        string Clamp { get; }
        MCDClampState ClampState { get; }
        MCDMonitoringLink MonitoringLink { get; }
        MCDInterface Interface { get; }
        MCDInterfaceStatus InterfaceStatus { get; }
        MCDConfigurationRecord ConfigurationRecord { get; }
        MCDValues DynIdList { get; }
    }
    public interface DtsJob
    {
        /// <summary>
        /// CreateResult builds a result from a type, codes and severity, and ReleaseResult takes a
        /// result back. Results made here therefore have an explicit release call next to their
        /// creation.
        /// </summary>
        MCDResult CreateResult(MCDResultType resultType, MCDErrorCodes code, string codeDescription, ushort vendorCode, string vendorCodeDescription, MCDSeverity severity);
        void ReleaseResult(MCDResult result);
        byte Progress { get; }
        string JobInfo { get; }
        MCDResults CreateResultCollection();
    }
    public interface DtsNamedCollection : MCDNamedCollection
    {
        string[] Names { get; }
    }
    public interface DtsNamedObject : MCDNamedObject
    {
        string Description { get; }
        string ShortName { get; }
        string LongName { get; }
        uint StringID { get; }
    }
    public interface DtsObject : MCDObject
    {
        MCDObjectType ObjectType { get; }
        uint ObjectID { get; }
    }
    public interface DtsParameter : MCDParameter
    {
        ushort DecimalPlaces { get; }
        MCDValue Value { get; set; }
        string Unit { get; }
        ushort Radix { get; }
        MCDRangeInfo ValueRangeInfo { get; }
        MCDDataType Type { get; }
        MCDDbParameter DbObject { get; }
        MCDDataType CodedType { get; }
        MCDValue CodedValue { get; set; }
        string ValueTextID { get; }
        string LongNameID { get; }
        string UnitTextID { get; }
        MCDParameterType MCDParameterType { get; }
        MCDDataType DataType { get; }
        MCDScaleConstraint PhysicalScaleConstraint { get; }
        MCDScaleConstraint InternalScaleConstraint { get; }
        byte BitPos { get; }
        uint ByteLength { get; }
        uint BytePos { get; }
        MCDValue CreateDtsValue();
        void AddDtsParameters(uint count);
        MCDParameter DtsLengthKey { get; }
        bool IsDtsVariableLength { get; }
        MCDNamedCollection DtsParameters { get; }
        string Semantic { get; }
        bool HasValue { get; }
    }
    /// <summary>
    /// Merges DtsNamedObject, DtsObject and DtsParameter into a request-side parameter. Its own
    /// members echo DtsParameters, CreateDtsValue, AddDtsParameters, DtsLengthKey and
    /// IsDtsVariableLength under shorter names. Parameters and LengthKey are narrowed to request
    /// types.
    /// </summary>
    public interface DtsRequestParameter : DtsNamedObject, DtsObject, DtsParameter, MCDRequestParameter
    {
        MCDRequestParameters Parameters { get; }
        MCDValue CreateValue();
        void AddParameters(uint count);
        /// <summary>
        /// ValueUnchecked and ValuePDUConform are set-only. On this interface the value can be read
        /// back only through Value, inherited from DtsParameter.
        /// </summary>
        MCDValue ValueUnchecked { set; }
        MCDRequestParameter LengthKey { get; }
        bool IsVariableLength { get; }
        MCDValue ValuePDUConform { set; }
    }
}
