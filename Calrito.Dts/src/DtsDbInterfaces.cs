/*
 * Declares the database-side Dts interfaces. Each one joins DtsObject with DtsDbObject and
 * DtsNamedObject where the item is named, and in many cases with an MCD interface of the same
 * name. Collections share one shape built on DtsCollection: a typed GetItemByIndex taking a uint,
 * usually GetItemByName, plus ToList and ToArray. Some collections add lookups by key, type,
 * semantic string or ID. Containers such as configuration data, ECU memories and vehicle
 * information lead through typed collections to items whose properties return further collections,
 * so a caller walks the tree one typed property at a time. Only signatures are declared here.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Calrito.Dts
{
    // The Dts interfaces of the database objects (DtsDb*), one per wrapper or item type, each with
    // the members its wrappers implement through CSNIDTS_<Interface>_*.
    public interface DtsDbAccessLevel : DtsDbObject, DtsNamedObject, DtsObject, MCDDbAccessLevel
    {
        MCDDbDiagComPrimitive AccessDiagComPrimitive { get; }
        uint AccessLevelValue { get; }
        /// <summary>
        /// ExternalAccessMethod is a plain string paired with HasExternalAccessMethod. The separate
        /// DtsDbExternalAccessMethod interface carries its own Method string.
        /// </summary>
        string ExternalAccessMethod { get; }
        bool HasExternalAccessMethod { get; }
    }
    /// <summary>
    /// Declares no members of its own. It only joins DtsDbObject, DtsNamedObject and DtsObject with
    /// MCDDbAdditionalAudience, so the Dts and MCD views are one type.
    /// </summary>
    public interface DtsDbAdditionalAudience : DtsDbObject, DtsNamedObject, DtsObject, MCDDbAdditionalAudience { }
    /// <summary>
    /// GetItemByIndex and GetItemByName return the item type directly, unlike
    /// DtsCollection.GetObjectItemByIndex. ToList and ToArray hand back the items as a List or an
    /// array.
    /// </summary>
    public interface DtsDbAdditionalAudiences : DtsCollection, DtsNamedCollection, DtsObject, MCDDbAdditionalAudiences
    {
        MCDDbAdditionalAudience GetItemByIndex(uint uIndex);
        MCDDbAdditionalAudience GetItemByName(string name);
        List<MCDDbAdditionalAudience> ToList();
        MCDDbAdditionalAudience[] ToArray();
    }
    public interface DtsDbCodeInformation : DtsObject, MCDDbCodeInformation { }
    /// <summary>
    /// Declares GetItemByName although it doesn't extend DtsNamedCollection, so the name lookup
    /// comes from this interface alone.
    /// </summary>
    public interface DtsDbCodeInformations : DtsCollection, DtsObject, MCDDbCodeInformations
    {
        MCDDbCodeInformation GetItemByIndex(uint uIndex);
        MCDDbCodeInformation GetItemByName(string name);
        List<MCDDbCodeInformation> ToList();
        MCDDbCodeInformation[] ToArray();
    }
    /// <summary>
    /// Lists no MCD interface, unlike most named database items here. Its file name and
    /// late-binding flag exist only on this Dts type.
    /// </summary>
    public interface DtsDbCodingData : DtsDbObject, DtsNamedObject, DtsObject
    {
        string FileName { get; }
        bool IsLateBound { get; }
    }
    public interface DtsDbComponentConnectors : DtsObject, MCDDbComponentConnectors { }
    /// <summary>
    /// Adds nothing to DtsObject, so DtsDbDataObjectProp.CompuMethod yields only an object type and
    /// ID through this interface.
    /// </summary>
    public interface DtsDbCompuMethod : DtsObject { }
    /// <summary>
    /// Several optional parts of a scale come as an Is*Valid flag plus a value: ShortLabel,
    /// Description, the inverse value, the constant value and both limits.
    /// </summary>
    public interface DtsDbCompuScale : DtsObject
    {
        string ShortLabel { get; }
        bool IsDescriptionValid { get; }
        bool IsShortLabelValid { get; }
        string Description { get; }
        bool IsCompuInverseValueValid { get; }
        MCDValue CompuInverseValue { get; }
        bool IsCompuConstValueValid { get; }
        MCDValue CompuConstValue { get; }
        bool IsLowerLimitValid { get; }
        /// <summary>
        /// Limits use DtsDbLimit, which declares no members beyond DtsObject's type and ID.
        /// </summary>
        DtsDbLimit LowerLimit { get; }
        bool IsUpperLimitValid { get; }
        DtsDbLimit UpperLimit { get; }
        /// <summary>
        /// Numerator and denominator coefficients are each read as a uint count plus an indexed
        /// getter returning double. A string form of each list sits beside them.
        /// </summary>
        uint CompuNumeratorCount { get; }
        uint CompuDenominatorCount { get; }
        double GetCompuNumeratorAt(uint idx);
        double GetCompuDenominatorAt(uint idx);
        string CompuDenominatorsAsString { get; }
        string CompuNumeratorsAsString { get; }
    }
    /// <summary>
    /// Has no GetItemByName: it extends DtsCollection but not DtsNamedCollection, so scales are
    /// reached by position only.
    /// </summary>
    public interface DtsDbCompuScales : DtsCollection, DtsObject
    {
        DtsDbCompuScale GetItemByIndex(uint index);
        List<DtsDbCompuScale> ToList();
        DtsDbCompuScale[] ToArray();
    }
    /// <summary>
    /// IsCompuDefaultValueValid pairs with CompuDefaultValue. DbCompuScales returns the Dts
    /// collection above rather than an MCD type.
    /// </summary>
    public interface DtsDbComputation : DtsObject
    {
        bool IsCompuDefaultValueValid { get; }
        MCDValue CompuDefaultValue { get; }
        DtsDbCompuScales DbCompuScales { get; }
    }
    /// <summary>
    /// The top of a database tree. DbEcuBaseVariants, DbEcuVariants and DbConfigurationRecords lead
    /// down to variants and records, each through its own typed collection.
    /// </summary>
    public interface DtsDbConfigurationData : DtsDbObject, DtsNamedObject, DtsObject, MCDDbConfigurationData
    {
        MCDDbConfigurationRecords DbConfigurationRecords { get; }
        MCDDbEcuBaseVariants DbEcuBaseVariants { get; }
        MCDDbEcuVariants DbEcuVariants { get; }
        MCDVersion Version { get; }
        MCDDbAdditionalAudiences DbAdditionalAudiences { get; }
        MCDDbSpecialDataGroups DbSDGs { get; }
    }
    public interface DtsDbConfigurationDatas : DtsCollection, DtsNamedCollection, DtsObject
    {
        MCDDbConfigurationData GetItemByIndex(uint index);
        MCDDbConfigurationData GetItemByName(string name);
        List<MCDDbConfigurationData> ToList();
        MCDDbConfigurationData[] ToArray();
    }
    /// <summary>
    /// Like DtsDbDataIdItem, DtsDbOptionItem and DtsDbSystemItem, it joins the configuration-item
    /// members from the base file with the database object and naming interfaces.
    /// </summary>
    public interface DtsDbConfigurationIdItem : DtsDbConfigurationItem, DtsDbObject, DtsNamedObject, DtsObject { }
    public interface DtsDbConfigurationRecord : DtsObject, MCDDbConfigurationRecord { }
    public interface DtsDbConfigurationRecords : DtsCollection, DtsNamedCollection, DtsObject, MCDDbConfigurationRecords
    {
        /// <summary>
        /// Besides index and name, records can be found by configuration ID, passed as an MCDValue
        /// rather than a string.
        /// </summary>
        MCDDbConfigurationRecord GetItemByConfigurationID(MCDValue configurationID);
        MCDDbConfigurationRecord GetItemByIndex(uint index);
        MCDDbConfigurationRecord GetItemByName(string name);
        List<MCDDbConfigurationRecord> ToList();
        MCDDbConfigurationRecord[] ToArray();
    }
    public interface DtsDbControlPrimitive : DtsObject, MCDDbControlPrimitive { }
    public interface DtsDbControlPrimitives : DtsCollection, DtsNamedCollection, DtsObject, MCDDbControlPrimitives
    {
        MCDDbControlPrimitive GetItemByIndex(uint index);
        MCDDbControlPrimitive GetItemByName(string name);
        /// <summary>
        /// GetItemByType selects by MCDObjectType, the same enum DtsObject.ObjectType returns, so a
        /// type read from one object can be passed straight in. DtsDbDiagComPrimitives offers the
        /// same lookup.
        /// </summary>
        MCDDbControlPrimitive GetItemByType(MCDObjectType type);
        List<MCDDbControlPrimitive> ToList();
        MCDDbControlPrimitive[] ToArray();
    }
    public interface DtsDbDataIdItem : DtsDbConfigurationItem, DtsDbObject, DtsNamedObject, DtsObject { }
    /// <summary>
    /// Four fields carry an Is*Valid flag: coded type, physical type, computation method and coded
    /// length type. IsHighlowByteOrder is a plain bool with no flag.
    /// </summary>
    public interface DtsDbDataObjectProp : DtsDbObject, DtsNamedObject, DtsObject
    {
        MCDDataType CodedType { get; }
        DtsDbCompuMethod CompuMethod { get; }
        MCDDataType PhysicalType { get; }
        bool IsDiagCodedTypeValid { get; }
        bool IsPhysicalTypeValid { get; }
        bool IsCompuMethodValid { get; }
        DtsDiagCodedLengthType DiagCodedLengthType { get; }
        bool IsDiagCodedLengthTypeValid { get; }
        bool IsHighlowByteOrder { get; }
    }
    public interface DtsDbDataPrimitives : DtsCollection, DtsNamedCollection, DtsObject, MCDDbDataPrimitives
    {
        MCDDbDataPrimitive GetItemByIndex(uint index);
        MCDDbDataPrimitive GetItemByName(string name);
        List<MCDDbDataPrimitive> ToList();
        MCDDbDataPrimitive[] ToArray();
    }
    public interface DtsDbDataRecord : DtsObject, MCDDbDataRecord { }
    /// <summary>
    /// Records can be looked up four ways: by index, by name, by data ID as an MCDValue, and by key
    /// as a string.
    /// </summary>
    public interface DtsDbDataRecords : DtsCollection, DtsNamedCollection, DtsObject
    {
        MCDDbDataRecord GetItemByIndex(uint index);
        MCDDbDataRecord GetItemByName(string name);
        MCDDbDataRecord GetItemByDataID(MCDValue dataID);
        MCDDbDataRecord GetItemByKey(string key);
        List<MCDDbDataRecord> ToList();
        MCDDbDataRecord[] ToArray();
    }
    /// <summary>
    /// Declares no members. It only joins DtsDbDiagComPrimitive with the database object and naming
    /// interfaces.
    /// </summary>
    public interface DtsDbDelay : DtsDbDiagComPrimitive, DtsDbObject, DtsNamedObject, DtsObject { }
    public interface DtsDbDiagComPrimitives : DtsCollection, DtsNamedCollection, DtsObject, MCDDbDiagComPrimitives
    {
        MCDDbDiagComPrimitive GetItemByIndex(uint index);
        MCDDbDiagComPrimitive GetItemByName(string name);
        MCDDbDiagComPrimitive GetItemByType(MCDObjectType type);
        List<MCDDbDiagComPrimitive> ToList();
        MCDDbDiagComPrimitive[] ToArray();
    }
    /// <summary>
    /// Lists no MCD interface. It groups four connector collections: trouble codes, environment
    /// data, function diag-com connectors and table rows.
    /// </summary>
    public interface DtsDbDiagObjectConnector : DtsDbObject, DtsNamedObject, DtsObject
    {
        MCDDbDiagTroubleCodeConnectors DbDiagTroubleCodeConnectors { get; }
        MCDDbEnvDataConnectors DbEnvDataConnectors { get; }
        MCDDbFunctionDiagComConnectors DbFunctionDiagComConnectors { get; }
        MCDDbTableRowConnectors DbTableRowConnectors { get; }
    }
    public interface DtsDbDiagServices : DtsCollection, DtsNamedCollection, DtsObject
    {
        MCDDbDiagService GetItemByIndex(uint index);
        MCDDbDiagService GetItemByName(string name);
        List<MCDDbDiagService> ToList();
        MCDDbDiagService[] ToArray();
    }
    public interface DtsDbDiagTroubleCode : DtsObject, MCDDbDiagTroubleCode { }
    public interface DtsDbDiagTroubleCodeConnector : DtsDbObject, DtsNamedObject, DtsObject, MCDDbDiagTroubleCodeConnector
    {
        MCDDbDiagTroubleCode DbDiagTroubleCode { get; }
        MCDDbFaultMemory DbFaultMemory { get; }
    }
    public interface DtsDbDiagTroubleCodeConnectors : DtsCollection, DtsNamedCollection, DtsObject, MCDDbDiagTroubleCodeConnectors
    {
        MCDDbDiagTroubleCodeConnector GetItemByIndex(uint index);
        MCDDbDiagTroubleCodeConnector GetItemByName(string name);
        List<MCDDbDiagTroubleCodeConnector> ToList();
        MCDDbDiagTroubleCodeConnector[] ToArray();
    }
    public interface DtsDbDiagTroubleCodes : DtsCollection, DtsNamedCollection, DtsObject, MCDDbDiagTroubleCodes
    {
        MCDDbDiagTroubleCode GetItemByIndex(uint index);
        MCDDbDiagTroubleCode GetItemByName(string name);
        List<MCDDbDiagTroubleCode> ToList();
        MCDDbDiagTroubleCode[] ToArray();
    }
    /// <summary>
    /// IsReadBeforeWrite is a bool, and DbRelationTypes is a string array, so relations are named
    /// by free strings.
    /// </summary>
    public interface DtsDbDiagVariable : DtsDbObject, DtsNamedObject, DtsObject
    {
        MCDDiagVarType ValueType { get; }
        bool IsReadBeforeWrite { get; }
        string[] DbRelationTypes { get; }
    }
    public interface DtsDbDiagVariables : DtsCollection, DtsNamedCollection, DtsObject
    {
        /// <summary>
        /// Returns the Dts-typed DtsDbDiagVariable, since that interface lists no MCD counterpart.
        /// </summary>
        DtsDbDiagVariable GetItemByIndex(uint index);
        DtsDbDiagVariable GetItemByName(string name);
        List<DtsDbDiagVariable> ToList();
        DtsDbDiagVariable[] ToArray();
    }
    /// <summary>
    /// The three DynId interfaces share one shape. Each is a data primitive, a diag-com primitive
    /// and a diag service at once, with a DefinitionModes string array.
    /// </summary>
    public interface DtsDbDynIdClearComPrimitive : DtsDbDataPrimitive, DtsDbDiagComPrimitive, DtsDbDiagService, DtsDbObject, DtsNamedObject, DtsObject
    {
        string[] DefinitionModes { get; }
    }
    public interface DtsDbDynIdDefineComPrimitive : DtsDbDataPrimitive, DtsDbDiagComPrimitive, DtsDbDiagService, DtsDbObject, DtsNamedObject, DtsObject
    {
        string[] DefinitionModes { get; }
    }
    public interface DtsDbDynIdReadComPrimitive : DtsDbDataPrimitive, DtsDbDiagComPrimitive, DtsDbDiagService, DtsDbObject, DtsNamedObject, DtsObject
    {
        string[] DefinitionModes { get; }
    }
    /// <summary>
    /// DtsDbEcu contributes DbLocations. Base variants expose their variants and their matching
    /// patterns, and DtsDbEcuVariant.DbEcuBaseVariant points back, so the two can be walked in
    /// either direction.
    /// </summary>
    public interface DtsDbEcuBaseVariant : DtsDbEcu, DtsDbObject, DtsNamedObject, DtsObject, MCDDbEcuBaseVariant
    {
        MCDDbEcuVariants DbEcuVariants { get; }
        MCDDbMatchingPatterns DbBaseVariantPatterns { get; }
    }
    public interface DtsDbEcuBaseVariants : DtsCollection, DtsNamedCollection, DtsObject, MCDDbEcuBaseVariants
    {
        MCDDbEcuBaseVariant GetItemByIndex(uint index);
        MCDDbEcuBaseVariant GetItemByName(string name);
        List<MCDDbEcuBaseVariant> ToList();
        MCDDbEcuBaseVariant[] ToArray();
    }
    /// <summary>
    /// An ECU memory lists its base variants, variants and flash sessions. These use the names
    /// BaseVariants and Variants, without the Db prefix that DtsDbConfigurationData uses.
    /// </summary>
    public interface DtsDbEcuMem : DtsDbObject, DtsNamedObject, DtsObject, MCDDbEcuMem
    {
        MCDDbEcuBaseVariants BaseVariants { get; }
        MCDDbFlashSessions FlashSessions { get; }
        MCDDbEcuVariants Variants { get; }
        MCDDbAdditionalAudiences DbAdditionalAudiences { get; }
        MCDDbSpecialDataGroups DbSDGs { get; }
    }
    public interface DtsDbEcuMems : DtsCollection, DtsNamedCollection, DtsObject
    {
        MCDDbEcuMem GetItemByIndex(uint index);
        MCDDbEcuMem GetItemByName(string name);
        List<MCDDbEcuMem> ToList();
        MCDDbEcuMem[] ToArray();
    }
    public interface DtsDbEcuState : DtsDbObject, DtsNamedObject, DtsObject, MCDDbEcuState
    {
        MCDDbEcuStateTransitions DbEcuStateTransitions { get; }
        MCDDbPreconditionDefinitions DbRestrictedDiagComPrimitives { get; }
    }
    /// <summary>
    /// A chart gives its states, its transitions, a start state and two primitive collections, plus
    /// a Semantic string. The charts collection adds lookup by semantic and a Semantics array.
    /// </summary>
    public interface DtsDbEcuStateChart : DtsDbObject, DtsNamedObject, DtsObject, MCDDbEcuStateChart
    {
        MCDDbEcuStates DbEcuStates { get; }
        MCDDbEcuStateTransitions DbEcuStateTransitions { get; }
        MCDDbDiagComPrimitives DbPreConditionStateDiagComPrimitives { get; }
        MCDDbEcuState DbStartState { get; }
        MCDDbDiagComPrimitives DbStateTransitionDiagComPrimitives { get; }
        string Semantic { get; }
    }
    public interface DtsDbEcuStateCharts : DtsCollection, DtsNamedCollection, DtsObject
    {
        MCDDbEcuStateChart GetItemByIndex(uint index);
        MCDDbEcuStateChart GetItemByName(string name);
        MCDDbEcuStateChart GetItemBySemanticAttribute(string semantic);
        string[] Semantics { get; }
        List<MCDDbEcuStateChart> ToList();
        MCDDbEcuStateChart[] ToArray();
    }
    public interface DtsDbEcuStateTransition : DtsObject, MCDDbEcuStateTransition { }
    /// <summary>
    /// Carries three members: a primitive, one request parameter and an MCDValue.
    /// </summary>
    public interface DtsDbEcuStateTransitionAction : DtsObject, MCDDbEcuStateTransitionAction
    {
        MCDDbDiagComPrimitive DbDiagComPrimitive { get; }
        MCDDbRequestParameter DbRequestParameter { get; }
        MCDValue Value { get; }
    }
    /// <summary>
    /// Reached by position only, with no name lookup and no DtsNamedCollection.
    /// </summary>
    public interface DtsDbEcuStateTransitionActions : DtsCollection, DtsObject
    {
        MCDDbEcuStateTransitionAction GetItemByIndex(uint index);
        List<MCDDbEcuStateTransitionAction> ToList();
        MCDDbEcuStateTransitionAction[] ToArray();
    }
    public interface DtsDbEcuStateTransitions : DtsCollection, DtsNamedCollection, DtsObject, MCDDbEcuStateTransitions
    {
        MCDDbEcuStateTransition GetItemByIndex(uint index);
        MCDDbEcuStateTransition GetItemByName(string name);
        List<MCDDbEcuStateTransition> ToList();
        MCDDbEcuStateTransition[] ToArray();
    }
    public interface DtsDbEcuStates : DtsCollection, DtsNamedCollection, DtsObject, MCDDbEcuStates
    {
        MCDDbEcuState GetItemByIndex(uint index);
        MCDDbEcuState GetItemByName(string name);
        List<MCDDbEcuState> ToList();
        MCDDbEcuState[] ToArray();
    }
    public interface DtsDbEcuVariant : DtsDbEcu, DtsDbObject, DtsNamedObject, DtsObject, MCDDbEcuVariant
    {
        MCDDbEcuBaseVariant DbEcuBaseVariant { get; }
    }
    public interface DtsDbEcuVariants : DtsCollection, DtsNamedCollection, DtsObject, MCDDbEcuVariants
    {
        MCDDbEcuVariant GetItemByIndex(uint index);
        MCDDbEcuVariant GetItemByName(string name);
        List<MCDDbEcuVariant> ToList();
        MCDDbEcuVariant[] ToArray();
    }
    public interface DtsDbEnvDataConnector : DtsDbObject, DtsNamedObject, DtsObject, MCDDbEnvDataConnector
    {
        MCDDbResponseParameter DbEnvData { get; }
        MCDDbEnvDataDesc DbEnvDataDesc { get; }
    }
    public interface DtsDbEnvDataConnectors : DtsCollection, DtsNamedCollection, DtsObject, MCDDbEnvDataConnectors
    {
        MCDDbEnvDataConnector GetItemByIndex(uint index);
        MCDDbEnvDataConnector GetItemByName(string name);
        List<MCDDbEnvDataConnector> ToList();
        MCDDbEnvDataConnector[] ToArray();
    }
    /// <summary>
    /// Offers three views of environment data: the common set, the complete set for a trouble code,
    /// and the set specific to a trouble code. Both trouble-code lookups take the code as a uint.
    /// </summary>
    public interface DtsDbEnvDataDesc : DtsDbObject, DtsNamedObject, DtsObject, MCDDbEnvDataDesc
    {
        MCDDbResponseParameters CommonDbEnvDatas { get; }
        MCDDbResponseParameters GetCompleteDbEnvDatasByDiagTroubleCode(uint troublecode);
        MCDDbResponseParameters GetSpecificDbEnvDatasForDiagTroubleCode(uint troublecode);
    }
    public interface DtsDbEnvDataDescs : DtsCollection, DtsNamedCollection, DtsObject
    {
        MCDDbEnvDataDesc GetItemByIndex(uint index);
        MCDDbEnvDataDesc GetItemByName(string name);
        List<MCDDbEnvDataDesc> ToList();
        MCDDbEnvDataDesc[] ToArray();
    }
    public interface DtsDbExternalAccessMethod : DtsDbObject, DtsNamedObject, DtsObject
    {
        string Method { get; }
    }
    public interface DtsDbFaultMemories : DtsCollection, DtsNamedCollection, DtsObject
    {
        MCDDbFaultMemory GetItemByIndex(uint index);
        MCDDbFaultMemory GetItemByName(string name);
        List<MCDDbFaultMemory> ToList();
        MCDDbFaultMemory[] ToArray();
    }
    /// <summary>
    /// GetDbDiagTroubleCodes takes lower and upper level limits as ushort, so each bound lies in 0
    /// to 65535. GetDbDiagTroubleCodeByTroubleCode takes the code itself as a uint.
    /// </summary>
    public interface DtsDbFaultMemory : DtsDbObject, DtsNamedObject, DtsObject, MCDDbFaultMemory
    {
        MCDDbDiagTroubleCode GetDbDiagTroubleCodeByTroubleCode(uint troublecode);
        MCDDbDiagTroubleCodes GetDbDiagTroubleCodes(ushort levelLowerLimit, ushort levelUpperLimit);
    }
    public interface DtsDbFlashChecksum : DtsObject, MCDDbFlashChecksum { }
    public interface DtsDbFlashChecksums : DtsCollection, DtsNamedCollection, DtsObject
    {
        MCDDbFlashChecksum GetItemByIndex(uint index);
        MCDDbFlashChecksum GetItemByName(string name);
        List<MCDDbFlashChecksum> ToList();
        MCDDbFlashChecksum[] ToArray();
    }
    public interface DtsDbFlashDataBlock : DtsObject, MCDDbFlashDataBlock { }
    public interface DtsDbFlashDataBlocks : DtsCollection, DtsNamedCollection, DtsObject
    {
        MCDDbFlashDataBlock GetItemByIndex(uint index);
        MCDDbFlashDataBlock GetItemByName(string name);
        List<MCDDbFlashDataBlock> ToList();
        MCDDbFlashDataBlock[] ToArray();
    }
    /// <summary>
    /// Bounds come twice: as uint FilterStart, FilterEnd and FilterSize, and as 64-bit
    /// counterparts. A uint tops out at 4294967295 (0xFFFFFFFF), so filters past that need the
    /// 64-bit members.
    /// </summary>
    public interface DtsDbFlashFilter : DtsDbObject, DtsNamedObject, DtsObject, MCDDbFlashFilter
    {
        uint FilterStart { get; }
        uint FilterEnd { get; }
        uint FilterSize { get; }
        ulong FilterEnd64 { get; }
        ulong FilterSize64 { get; }
        ulong FilterStart64 { get; }
    }
    public interface DtsDbFlashFilters : DtsCollection, DtsNamedCollection, DtsObject
    {
        MCDDbFlashFilter GetItemByIndex(uint index);
        MCDDbFlashFilter GetItemByName(string name);
        List<MCDDbFlashFilter> ToList();
        MCDDbFlashFilter[] ToArray();
    }
    /// <summary>
    /// IdentValues is one MCDValues collection, and ReadDbIdentDescription is a single description
    /// object.
    /// </summary>
    public interface DtsDbFlashIdent : DtsDbObject, DtsNamedObject, DtsObject, MCDDbFlashIdent
    {
        MCDValues IdentValues { get; }
        MCDDbIdentDescription ReadDbIdentDescription { get; }
    }
    public interface DtsDbFlashIdents : DtsCollection, DtsNamedCollection, DtsObject
    {
        MCDDbFlashIdent GetItemByIndex(uint index);
        MCDDbFlashIdent GetItemByName(string name);
        List<MCDDbFlashIdent> ToList();
        MCDDbFlashIdent[] ToArray();
    }
    public interface DtsDbFlashSecurities : DtsCollection, DtsNamedCollection, DtsObject
    {
        MCDDbFlashSecurity GetItemByIndex(uint index);
        MCDDbFlashSecurity GetItemByName(string name);
        List<MCDDbFlashSecurity> ToList();
        MCDDbFlashSecurity[] ToArray();
    }
    /// <summary>
    /// All four fields are MCDValue, so their concrete type is carried by the value object rather
    /// than fixed by the interface.
    /// </summary>
    public interface DtsDbFlashSecurity : DtsDbObject, DtsNamedObject, DtsObject, MCDDbFlashSecurity
    {
        MCDValue SecurityMethod { get; }
        MCDValue Validity { get; }
        MCDValue FlashwareSignature { get; }
        MCDValue FlashwareChecksum { get; }
    }
    public interface DtsDbFlashSegment : DtsObject, MCDDbFlashSegment { }
    public interface DtsDbFlashSegments : DtsCollection, DtsNamedCollection, DtsObject
    {
        MCDDbFlashSegment GetItemByIndex(uint index);
        MCDDbFlashSegment GetItemByName(string name);
        List<MCDDbFlashSegment> ToList();
        MCDDbFlashSegment[] ToArray();
    }
    public interface DtsDbFlashSession : DtsObject, MCDDbFlashSession { }
    public interface DtsDbFlashSessionClass : DtsDbObject, DtsNamedObject, DtsObject, MCDDbFlashSessionClass
    {
        MCDDbFlashSessions DbFlashSessions { get; }
    }
    public interface DtsDbFlashSessionClasses : DtsCollection, DtsNamedCollection, DtsObject
    {
        MCDDbFlashSessionClass GetItemByIndex(uint index);
        MCDDbFlashSessionClass GetItemByName(string name);
        List<MCDDbFlashSessionClass> ToList();
        MCDDbFlashSessionClass[] ToArray();
    }
    /// <summary>
    /// Besides index and name, sessions can be found by flash key. GetFlashKeyPriority returns a
    /// uint priority for a key.
    /// </summary>
    public interface DtsDbFlashSessions : DtsCollection, DtsNamedCollection, DtsObject, MCDDbFlashSessions
    {
        MCDDbFlashSession GetItemByIndex(uint index);
        MCDDbFlashSession GetItemByName(string name);
        MCDDbFlashSession GetDbFlashSessionByFlashKey(string flashkey);
        uint GetFlashKeyPriority(string flashkey);
        List<MCDDbFlashSession> ToList();
        MCDDbFlashSession[] ToArray();
    }
    /// <summary>
    /// Ties one primitive to one logical link. DtsDbFunctionInParameter and
    /// DtsDbFunctionOutParameter both point to such a connector.
    /// </summary>
    public interface DtsDbFunctionDiagComConnector : DtsDbObject, DtsNamedObject, DtsObject, MCDDbFunctionDiagComConnector
    {
        MCDDbDiagComPrimitive DbDiagComPrimitive { get; }
        MCDDbLogicalLink DbLogicalLink { get; }
    }
    public interface DtsDbFunctionDiagComConnectors : DtsCollection, DtsNamedCollection, DtsObject, MCDDbFunctionDiagComConnectors
    {
        MCDDbFunctionDiagComConnector GetItemByIndex(uint index);
        MCDDbFunctionDiagComConnector GetItemByName(string name);
        List<MCDDbFunctionDiagComConnector> ToList();
        MCDDbFunctionDiagComConnector[] ToArray();
    }
    public interface DtsDbFunctionDictionary : DtsDbObject, DtsNamedObject, DtsObject
    {
        MCDDbFunctionNodeGroups DbFunctionNodeGroups { get; }
        MCDDbFunctionNodes DbFunctionNodes { get; }
        MCDDbAdditionalAudiences DbAdditionalAudiences { get; }
        MCDDbSpecialDataGroups DbSDGs { get; }
    }
    public interface DtsDbFunctionInParameter : DtsDbObject, DtsNamedObject, DtsObject, MCDDbFunctionInParameter
    {
        MCDDataType DataType { get; }
        MCDDbFunctionDiagComConnector DbFunctionDiagComConnector { get; }
        MCDDbRequestParameter DbRequestParameter { get; }
        MCDDbUnit DbUnit { get; }
    }
    /// <summary>
    /// Unlike most collections here, it has no ToList or ToArray, and both item lookups take an
    /// MCDDbLocation context. GetDbLocationsForItemByIndex and GetDbLocationsForItemByName return
    /// MCDDbLocations for an item.
    /// </summary>
    public interface DtsDbFunctionInParameters : DtsCollection, DtsNamedCollection, DtsObject, MCDDbFunctionInParameters
    {
        MCDDbLocations GetDbLocationsForItemByIndex(uint index);
        MCDDbLocations GetDbLocationsForItemByName(string name);
        MCDDbFunctionInParameter GetItemByIndex(uint index, MCDDbLocation locationContext);
        MCDDbFunctionInParameter GetItemByName(string name, MCDDbLocation locationContext);
    }
    /// <summary>
    /// DbFunctionNodes returns a collection of the same item type, so a tree of function nodes is
    /// walked recursively through this property.
    /// </summary>
    public interface DtsDbFunctionNode : DtsDbBaseFunctionNode, DtsDbObject, DtsNamedObject, DtsObject, MCDDbFunctionNode
    {
        MCDDbFunctionNodes DbFunctionNodes { get; }
        MCDDbSpecialDataGroups DbSDGs { get; }
        MCDDbAdditionalAudiences DbEnabledAdditionalAudiences { get; }
        MCDDbAdditionalAudiences DbDisabledAdditionalAudiences { get; }
    }
    public interface DtsDbFunctionNodeGroup : DtsObject, MCDDbFunctionNodeGroup { }
    public interface DtsDbFunctionNodeGroups : DtsCollection, DtsNamedCollection, DtsObject, MCDDbFunctionNodeGroups
    {
        MCDDbFunctionNodeGroup GetItemByIndex(uint index);
        MCDDbFunctionNodeGroup GetItemByName(string name);
        List<MCDDbFunctionNodeGroup> ToList();
        MCDDbFunctionNodeGroup[] ToArray();
    }
    public interface DtsDbFunctionNodes : DtsCollection, DtsNamedCollection, DtsObject, MCDDbFunctionNodes
    {
        MCDDbFunctionNode GetItemByIndex(uint index);
        MCDDbFunctionNode GetItemByName(string name);
        List<MCDDbFunctionNode> ToList();
        MCDDbFunctionNode[] ToArray();
    }
    /// <summary>
    /// Mirrors DtsDbFunctionInParameter with a response parameter in place of the request
    /// parameter, but lists no MCD interface.
    /// </summary>
    public interface DtsDbFunctionOutParameter : DtsDbObject, DtsNamedObject, DtsObject
    {
        MCDDataType DataType { get; }
        MCDDbFunctionDiagComConnector DbFunctionDiagComConnector { get; }
        MCDDbResponseParameter DbResponseParameter { get; }
        MCDDbUnit DbUnit { get; }
    }
    /// <summary>
    /// Extends DtsObject and MCDDbFunctionOutParameters only, not DtsCollection, so it offers no
    /// Dts index or name lookup.
    /// </summary>
    public interface DtsDbFunctionOutParameters : DtsObject, MCDDbFunctionOutParameters { }
    /// <summary>
    /// DbLocation is a single location here, while DbDataPrimitives is a collection.
    /// </summary>
    public interface DtsDbFunctionalClass : DtsDbObject, DtsNamedObject, DtsObject, MCDDbFunctionalClass
    {
        MCDDbLocation DbLocation { get; }
        MCDDbDataPrimitives DbDataPrimitives { get; }
    }
    public interface DtsDbFunctionalClasses : DtsCollection, DtsNamedCollection, DtsObject, MCDDbFunctionalClasses
    {
        MCDDbFunctionalClass GetItemByIndex(uint index);
        MCDDbFunctionalClass GetItemByName(string name);
        List<MCDDbFunctionalClass> ToList();
        MCDDbFunctionalClass[] ToArray();
    }
    /// <summary>
    /// GroupMembers returns base variants, the same collection type
    /// DtsDbConfigurationData.DbEcuBaseVariants returns.
    /// </summary>
    public interface DtsDbFunctionalGroup : DtsDbEcu, DtsDbObject, DtsNamedObject, DtsObject, MCDDbFunctionalGroup
    {
        MCDDbEcuBaseVariants GroupMembers { get; }
    }
    public interface DtsDbFunctionalGroups : DtsCollection, DtsNamedCollection, DtsObject
    {
        MCDDbFunctionalGroup GetItemByIndex(uint index);
        MCDDbFunctionalGroup GetItemByName(string name);
        List<MCDDbFunctionalGroup> ToList();
        MCDDbFunctionalGroup[] ToArray();
    }
    public interface DtsDbGotoOffline : DtsDbControlPrimitive, DtsDbDiagComPrimitive, DtsDbObject, DtsNamedObject, DtsObject { }
    public interface DtsDbGotoOnline : DtsDbControlPrimitive, DtsDbDiagComPrimitive, DtsDbObject, DtsNamedObject, DtsObject { }
    public interface DtsDbHexService : DtsDbDataPrimitive, DtsDbDiagComPrimitive, DtsDbDiagService, DtsDbObject, DtsNamedObject, DtsObject { }
    public interface DtsDbIdentDescription : DtsObject, MCDDbIdentDescription { }
    public interface DtsDbInterfaceCable : DtsDbObject, DtsNamedObject, DtsObject, MCDDbInterfaceCable
    {
        MCDDbInterfaceConnectorPins DbInterfaceConnectorPins { get; }
        string InterfaceConnectorType { get; }
    }
    public interface DtsDbInterfaceCables : DtsCollection, DtsNamedCollection, DtsObject
    {
        MCDDbInterfaceCable GetItemByIndex(uint index);
        MCDDbInterfaceCable GetItemByName(string name);
        List<MCDDbInterfaceCable> ToList();
        MCDDbInterfaceCable[] ToArray();
    }
    /// <summary>
    /// PinNumber and PinNumberOnVCI are uint here, while DtsDbVehicleConnectorPin.PinNumber is a
    /// ushort, so comparing them widens the ushort first.
    /// </summary>
    public interface DtsDbInterfaceConnectorPin : DtsDbObject, DtsNamedObject, DtsObject, MCDDbInterfaceConnectorPin
    {
        uint PinNumber { get; }
        uint PinNumberOnVCI { get; }
        MCDConnectorPinType PinType { get; }
    }
    public interface DtsDbInterfaceConnectorPins : DtsCollection, DtsNamedCollection, DtsObject, MCDDbInterfaceConnectorPins
    {
        MCDDbInterfaceConnectorPin GetItemByIndex(uint index);
        MCDDbInterfaceConnectorPin GetItemByName(string name);
        List<MCDDbInterfaceConnectorPin> ToList();
        MCDDbInterfaceConnectorPin[] ToArray();
    }
    public interface DtsDbItemValue : DtsObject, MCDDbItemValue { }
    /// <summary>
    /// Lookups go by index, by string key, or by a physical constant value given as an MCDValue.
    /// There is no name lookup.
    /// </summary>
    public interface DtsDbItemValues : DtsCollection, DtsObject
    {
        MCDDbItemValue GetItemByIndex(uint index);
        MCDDbItemValue GetItemByKey(string key);
        MCDDbItemValue GetItemByPhysicalConstantValue(MCDValue physicalConstantValue);
        List<MCDDbItemValue> ToList();
        MCDDbItemValue[] ToArray();
    }
    public interface DtsDbJobs : DtsCollection, DtsNamedCollection, DtsObject, MCDDbJobs
    {
        MCDDbJob GetItemByIndex(uint index);
        MCDDbJob GetItemByName(string name);
        List<MCDDbJob> ToList();
        MCDDbJob[] ToArray();
    }
    public interface DtsDbLimit : DtsObject { }
    public interface DtsDbLocation : DtsObject, MCDDbLocation { }
    public interface DtsDbLocations : DtsCollection, DtsNamedCollection, DtsObject, MCDDbLocations
    {
        MCDDbLocation GetItemByIndex(uint index);
        MCDDbLocation GetItemByName(string name);
        List<MCDDbLocation> ToList();
        MCDDbLocation[] ToArray();
    }
    public interface DtsDbLogicalLink : DtsObject, MCDDbLogicalLink { }
    public interface DtsDbLogicalLinks : DtsCollection, DtsNamedCollection, DtsObject, MCDDbLogicalLinks
    {
        MCDDbLogicalLink GetItemByIndex(uint index);
        MCDDbLogicalLink GetItemByName(string name);
        List<MCDDbLogicalLink> ToList();
        MCDDbLogicalLink[] ToArray();
    }
    public interface DtsDbMatchingParameter : DtsObject, MCDDbMatchingParameter { }
    public interface DtsDbMatchingParameters : DtsCollection, DtsObject, MCDDbMatchingParameters
    {
        MCDDbMatchingParameter GetItemByIndex(uint index);
        List<MCDDbMatchingParameter> ToList();
        MCDDbMatchingParameter[] ToArray();
    }
    /// <summary>
    /// A pattern holds matching parameters. Both patterns and parameters are reached by position
    /// only.
    /// </summary>
    public interface DtsDbMatchingPattern : DtsObject, MCDDbMatchingPattern
    {
        MCDDbMatchingParameters DbMatchingParameters { get; }
    }
    public interface DtsDbMatchingPatterns : DtsCollection, DtsObject, MCDDbMatchingPatterns
    {
        MCDDbMatchingPattern GetItemByIndex(uint index);
        List<MCDDbMatchingPattern> ToList();
        MCDDbMatchingPattern[] ToArray();
    }
    /// <summary>
    /// Adds DbLocations to a job that is also a data primitive and a diag-com primitive.
    /// DtsDbSingleEcuJob has the same bases without it.
    /// </summary>
    public interface DtsDbMultipleEcuJob : DtsDbDataPrimitive, DtsDbDiagComPrimitive, DtsDbJob, DtsDbObject, DtsNamedObject, DtsObject
    {
        MCDDbLocations DbLocations { get; }
    }
    /// <summary>
    /// FileVersion is a string, while ODXVersion is an MCDVersion.
    /// </summary>
    public interface DtsDbODXFile : DtsDbObject, DtsNamedObject, DtsObject
    {
        string FileName { get; }
        string FileVersion { get; }
        MCDVersion ODXVersion { get; }
    }
    /// <summary>
    /// A named collection with no GetItemByName, so lookup is by index or through the inherited
    /// Names array.
    /// </summary>
    public interface DtsDbODXFiles : DtsCollection, DtsNamedCollection, DtsObject
    {
        DtsDbODXFile GetItemByIndex(uint index);
        List<DtsDbODXFile> ToList();
        DtsDbODXFile[] ToArray();
    }
    public interface DtsDbOptionItem : DtsDbConfigurationItem, DtsDbObject, DtsNamedObject, DtsObject, MCDDbOptionItem { }
    public interface DtsDbOptionItems : DtsCollection, DtsNamedCollection, DtsObject
    {
        MCDDbOptionItem GetItemByIndex(uint index);
        MCDDbOptionItem GetItemByName(string name);
        List<MCDDbOptionItem> ToList();
        MCDDbOptionItem[] ToArray();
    }
    public interface DtsDbParameters : DtsCollection, DtsNamedCollection, DtsObject, MCDDbParameters
    {
        MCDDbParameter GetItemByIndex(uint index);
        MCDDbParameter GetItemByName(string name);
        List<MCDDbParameter> ToList();
        MCDDbParameter[] ToArray();
    }
    public interface DtsDbPhysicalDimension : DtsObject, MCDDbPhysicalDimension { }
    /// <summary>
    /// Declares ToArray before ToList, the reverse of most collections here. The set of members is
    /// the same.
    /// </summary>
    public interface DtsDbPhysicalMemories : DtsCollection, DtsNamedCollection, DtsObject
    {
        MCDDbPhysicalMemory GetItemByIndex(uint index);
        MCDDbPhysicalMemory GetItemByName(string name);
        MCDDbPhysicalMemory[] ToArray();
        List<MCDDbPhysicalMemory> ToList();
    }
    public interface DtsDbPhysicalMemory : DtsDbObject, DtsNamedObject, DtsObject, MCDDbPhysicalMemory
    {
        MCDDbPhysicalSegments PhysicalSegments { get; }
    }
    /// <summary>
    /// StartAddress, EndAddress and BlockSize are uint, so they cannot express addresses above
    /// 0xFFFFFFFF, unlike the 64-bit flash filter members. FillByte is a byte array rather than a
    /// single byte.
    /// </summary>
    public interface DtsDbPhysicalSegment : DtsDbObject, DtsNamedObject, DtsObject, MCDDbPhysicalSegment
    {
        uint BlockSize { get; }
        uint EndAddress { get; }
        byte[] FillByte { get; }
        uint StartAddress { get; }
    }
    public interface DtsDbPhysicalSegments : DtsCollection, DtsNamedCollection, DtsObject, MCDDbPhysicalSegments
    {
        MCDDbPhysicalSegment GetItemByIndex(uint index);
        MCDDbPhysicalSegment GetItemByName(string name);
        MCDDbPhysicalSegment[] ToArray();
        List<MCDDbPhysicalSegment> ToList();
    }
    public interface DtsDbPhysicalVehicleLink : DtsDbObject, DtsNamedObject, DtsObject
    {
        MCDDbVehicleConnectorPins DbVehicleConnectorPins { get; }
        string Type { get; }
    }
    /// <summary>
    /// Unites both sides. It has the vehicle-link members of DtsDbPhysicalVehicleLink (Type and
    /// DbVehicleConnectorPins), plus interface connector pins, communication parameters, a uint ID,
    /// a string key and a PILType of type DtsPhysicalLinkOrInterfaceType.
    /// </summary>
    public interface DtsDbPhysicalVehicleLinkOrInterface : DtsDbObject, DtsNamedObject, DtsObject, MCDDbPhysicalVehicleLinkOrInterface
    {
        string Type { get; }
        MCDDbVehicleConnectorPins DbVehicleConnectorPins { get; }
        DtsPhysicalLinkOrInterfaceType PILType { get; }
        MCDDbRequestParameters CommunicationParameters { get; }
        MCDDbInterfaceConnectorPins DbInterfaceConnectorPins { get; }
        uint PhysicalLinkId { get; }
        string PhysicalLinkKey { get; }
    }
    public interface DtsDbPhysicalVehicleLinkOrInterfaces : DtsCollection, DtsNamedCollection, DtsObject, MCDDbPhysicalVehicleLinkOrInterfaces
    {
        MCDDbPhysicalVehicleLinkOrInterface GetItemByIndex(uint index);
        MCDDbPhysicalVehicleLinkOrInterface GetItemByName(string name);
        List<MCDDbPhysicalVehicleLinkOrInterface> ToList();
        MCDDbPhysicalVehicleLinkOrInterface[] ToArray();
    }
    public interface DtsDbPreconditionDefinition : DtsObject, MCDDbPreconditionDefinition { }
    public interface DtsDbPreconditionDefinitions : DtsCollection, DtsObject, MCDDbPreconditionDefinitions
    {
        MCDDbPreconditionDefinition GetItemByIndex(uint index);
        List<MCDDbPreconditionDefinition> ToList();
        MCDDbPreconditionDefinition[] ToArray();
    }
    public interface DtsDbProjectDescription : DtsDbObject, DtsNamedObject, DtsObject, MCDDbProjectDescription { }
    public interface DtsDbProjectDescriptions : DtsCollection, DtsNamedCollection, DtsObject
    {
        MCDDbProjectDescription GetItemByIndex(uint index);
        MCDDbProjectDescription GetItemByName(string name);
        List<MCDDbProjectDescription> ToList();
        MCDDbProjectDescription[] ToArray();
    }
    public interface DtsDbProtocolParameter : DtsDbObject, DtsDbParameter, DtsNamedObject, DtsObject { }
    public interface DtsDbProtocolParameterSet : DtsDbDiagComPrimitive, DtsDbObject, DtsNamedObject, DtsObject { }
    public interface DtsDbProtocolParameters : DtsCollection, DtsNamedCollection, DtsObject
    {
        DtsDbProtocolParameter GetItemByIndex(uint index);
        DtsDbProtocolParameter GetItemByName(string name);
        List<DtsDbProtocolParameter> ToList();
        DtsDbProtocolParameter[] ToArray();
    }
    public interface DtsDbRawService : DtsDbDataPrimitive, DtsDbDiagComPrimitive, DtsDbDiagService, DtsDbObject, DtsNamedObject, DtsObject { }
    /// <summary>
    /// PDUMinLength and PDUMaxLength are ushort, capping both at 65535. DefaultPDU is an MCDValue.
    /// </summary>
    public interface DtsDbRequest : DtsDbObject, DtsNamedObject, DtsObject, MCDDbRequest
    {
        MCDValue DefaultPDU { get; }
        ushort PDUMinLength { get; }
        ushort PDUMaxLength { get; }
        MCDDbRequestParameters DbRequestParameters { get; }
        MCDDbSpecialDataGroups DbSDGs { get; }
    }
    public interface DtsDbRequestParameter : DtsDbObject, DtsDbParameter, DtsNamedObject, DtsObject, MCDDbRequestParameter { }
    public interface DtsDbRequestParameters : DtsCollection, DtsNamedCollection, DtsObject, MCDDbRequestParameters
    {
        MCDDbRequestParameter GetItemByIndex(uint index);
        MCDDbRequestParameter GetItemByName(string name);
        List<MCDDbRequestParameter> ToList();
        MCDDbRequestParameter[] ToArray();
    }
    public interface DtsDbResponse : DtsObject, MCDDbResponse { }
    /// <summary>
    /// Adds NRC constant values and RequestBytePos to the shared parameter members. RequestBytePos
    /// is a uint like BytePos.
    /// </summary>
    public interface DtsDbResponseParameter : DtsDbObject, DtsDbParameter, DtsNamedObject, DtsObject, MCDDbResponseParameter
    {
        MCDValues NrcConstValues { get; }
        uint RequestBytePos { get; }
    }
    public interface DtsDbResponseParameters : DtsCollection, DtsNamedCollection, DtsObject, MCDDbResponseParameters
    {
        MCDDbResponseParameter GetItemByIndex(uint index);
        MCDDbResponseParameter GetItemByName(string name);
        List<MCDDbResponseParameter> ToList();
        MCDDbResponseParameter[] ToArray();
    }
    public interface DtsDbResponses : DtsCollection, DtsNamedCollection, DtsObject, MCDDbResponses
    {
        MCDDbResponse GetItemByIndex(uint index);
        MCDDbResponse GetItemByName(string name);
        List<MCDDbResponse> ToList();
        MCDDbResponse[] ToArray();
    }
    /// <summary>
    /// Joins data primitive, diag-com primitive and diag service with MCDDbService. DtsDbHexService
    /// and DtsDbRawService share the same Dts bases but list no MCD interface.
    /// </summary>
    public interface DtsDbService : DtsDbDataPrimitive, DtsDbDiagComPrimitive, DtsDbDiagService, DtsDbObject, DtsNamedObject, DtsObject, MCDDbService { }
    public interface DtsDbServices : DtsCollection, DtsNamedCollection, DtsObject
    {
        MCDDbService GetItemByIndex(uint index);
        MCDDbService GetItemByName(string name);
        List<MCDDbService> ToList();
        MCDDbService[] ToArray();
    }
    public interface DtsDbSingleEcuJob : DtsDbDataPrimitive, DtsDbDiagComPrimitive, DtsDbJob, DtsDbObject, DtsNamedObject, DtsObject { }
    public interface DtsDbSpecialDataGroup : DtsObject, MCDDbSpecialDataGroup { }
    public interface DtsDbSpecialDataGroupCaption : DtsDbObject, DtsNamedObject, DtsObject { }
    /// <summary>
    /// Special data groups are reached by position only.
    /// </summary>
    public interface DtsDbSpecialDataGroups : DtsCollection, DtsObject, MCDDbSpecialDataGroups
    {
        MCDDbSpecialDataGroup GetItemByIndex(uint index);
        List<MCDDbSpecialDataGroup> ToList();
        MCDDbSpecialDataGroup[] ToArray();
    }
    public interface DtsDbStartCommunication : DtsDbControlPrimitive, DtsDbDiagComPrimitive, DtsDbObject, DtsNamedObject, DtsObject { }
    public interface DtsDbStopCommunication : DtsDbControlPrimitive, DtsDbDiagComPrimitive, DtsDbObject, DtsNamedObject, DtsObject { }
    /// <summary>
    /// Lists no MCD interface. It collects connectors for trouble codes, environment data,
    /// parameters and table rows, plus matching patterns and a Semantic string.
    /// </summary>
    public interface DtsDbSubComponent : DtsDbObject, DtsNamedObject, DtsObject
    {
        MCDDbDiagTroubleCodeConnectors DbDiagTroubleCodeConnectors { get; }
        MCDDbEnvDataConnectors DbEnvDataConnectors { get; }
        MCDDbSubComponentParamConnectors DbSubComponentParamConnectors { get; }
        MCDDbMatchingPatterns DbSubComponentPatterns { get; }
        MCDDbTableRowConnectors DbTableRowConnectors { get; }
        string Semantic { get; }
    }
    /// <summary>
    /// In-parameters are request parameters and out-parameters are response parameters, both tied
    /// to DbDiagComPrimitive.
    /// </summary>
    public interface DtsDbSubComponentParamConnector : DtsDbObject, DtsNamedObject, DtsObject, MCDDbSubComponentParamConnector
    {
        MCDDbDiagComPrimitive DbDiagComPrimitive { get; }
        MCDDbRequestParameters DbSubComponentInParams { get; }
        MCDDbResponseParameters DbSubComponentOutParams { get; }
    }
    public interface DtsDbSubComponentParamConnectors : DtsCollection, DtsNamedCollection, DtsObject, MCDDbSubComponentParamConnectors
    {
        MCDDbSubComponentParamConnector GetItemByIndex(uint index);
        MCDDbSubComponentParamConnector GetItemByName(string name);
        List<MCDDbSubComponentParamConnector> ToList();
        MCDDbSubComponentParamConnector[] ToArray();
    }
    /// <summary>
    /// Adds a SystemParameterName string to the configuration-item members.
    /// </summary>
    public interface DtsDbSystemItem : DtsDbConfigurationItem, DtsDbObject, DtsNamedObject, DtsObject, MCDDbSystemItem
    {
        string SystemParameterName { get; }
    }
    public interface DtsDbSystemItems : DtsCollection, DtsNamedCollection, DtsObject
    {
        MCDDbSystemItem GetItemByIndex(uint index);
        MCDDbSystemItem GetItemByName(string name);
        List<MCDDbSystemItem> ToList();
        MCDDbSystemItem[] ToArray();
    }
    public interface DtsDbTable : DtsObject, MCDDbTable { }
    /// <summary>
    /// Key is an MCDValue, matching DtsDbTableParameters.GetItemByKey, which also takes an
    /// MCDValue. DtsDbDataRecords and DtsDbItemValues take string keys instead.
    /// </summary>
    public interface DtsDbTableParameter : DtsDbObject, DtsDbParameter, DtsNamedObject, DtsObject, MCDDbTableParameter
    {
        MCDValue Key { get; }
        MCDAudience AudienceState { get; }
        MCDDbAdditionalAudiences DbDisabledAdditionalAudiences { get; }
        MCDDbAdditionalAudiences DbEnabledAdditionalAudiences { get; }
        bool IsApiExecutable { get; }
    }
    public interface DtsDbTableParameters : DtsCollection, DtsNamedCollection, DtsObject
    {
        MCDDbTableParameter GetItemByIndex(uint index);
        MCDDbTableParameter GetItemByKey(MCDValue key);
        MCDDbTableParameter GetItemByName(string name);
        List<MCDDbTableParameter> ToList();
        MCDDbTableParameter[] ToArray();
    }
    /// <summary>
    /// Points to both the table and one row within it.
    /// </summary>
    public interface DtsDbTableRowConnector : DtsDbObject, DtsNamedObject, DtsObject, MCDDbTableRowConnector
    {
        MCDDbTable DbTable { get; }
        MCDDbTableParameter DbTableRow { get; }
    }
    public interface DtsDbTableRowConnectors : DtsCollection, DtsNamedCollection, DtsObject, MCDDbTableRowConnectors
    {
        MCDDbTableRowConnector GetItemByIndex(uint index);
        MCDDbTableRowConnector GetItemByName(string name);
        List<MCDDbTableRowConnector> ToList();
        MCDDbTableRowConnector[] ToArray();
    }
    public interface DtsDbTables : DtsCollection, DtsNamedCollection, DtsObject
    {
        MCDDbTable GetItemByIndex(uint index);
        MCDDbTable GetItemByName(string name);
        List<MCDDbTable> ToList();
        MCDDbTable[] ToArray();
    }
    /// <summary>
    /// FactorSItoUnit and OffsetSItoUnit are doubles. HasDbPhysicalDimension pairs with
    /// DbPhysicalDimension.
    /// </summary>
    public interface DtsDbUnit : DtsDbObject, DtsNamedObject, DtsObject, MCDDbUnit
    {
        MCDDbPhysicalDimension DbPhysicalDimension { get; }
        MCDDbUnitGroups DbUnitGroups { get; }
        string DisplayName { get; }
        double FactorSItoUnit { get; }
        double OffsetSItoUnit { get; }
        bool HasDbPhysicalDimension { get; }
    }
    public interface DtsDbUnitGroup : DtsObject, MCDDbUnitGroup { }
    public interface DtsDbUnitGroups : DtsCollection, DtsNamedCollection, DtsObject, MCDDbUnitGroups
    {
        MCDDbUnitGroup GetItemByIndex(uint index);
        MCDDbUnitGroup GetItemByName(string name);
        List<MCDDbUnitGroup> ToList();
        MCDDbUnitGroup[] ToArray();
    }
    public interface DtsDbUnits : DtsCollection, DtsNamedCollection, DtsObject
    {
        MCDDbUnit GetItemByIndex(uint index);
        MCDDbUnit GetItemByName(string name);
        List<MCDDbUnit> ToList();
        MCDDbUnit[] ToArray();
    }
    /// <summary>
    /// Segment numbers come back as ushort, by index or by name. Default strings are offered twice,
    /// as DefaultStrings and ExternalDefaultStrings.
    /// </summary>
    public interface DtsDbVariantCodingDomain : DtsDbObject, DtsNamedObject, DtsObject
    {
        DtsDbVariantCodingFragments Fragments { get; }
        DtsDbVariantCodingStrings DefaultStrings { get; }
        ushort GetSegmentNumberOfDomainByIndex(uint index);
        ushort GetSegmentNumberOfDomainByName(string name);
        DtsDbVariantCodingStrings ExternalDefaultStrings { get; }
    }
    public interface DtsDbVariantCodingDomains : DtsCollection, DtsNamedCollection, DtsObject
    {
        DtsDbVariantCodingDomain GetItemByIndex(uint index);
        DtsDbVariantCodingDomain GetItemByName(string name);
        List<DtsDbVariantCodingDomain> ToList();
        DtsDbVariantCodingDomain[] ToArray();
    }
    /// <summary>
    /// HasBitPosition pairs with BitPosition. Positions and lengths are uint, and read and write
    /// security levels are separate uint values.
    /// </summary>
    public interface DtsDbVariantCodingFragment : DtsDbObject, DtsNamedObject, DtsObject
    {
        DtsParameterMetaInfo ParameterMetaInformation { get; }
        bool HasBitPosition { get; }
        uint BitPosition { get; }
        uint BytePosition { get; }
        uint BitLength { get; }
        uint ReadSecurityLevel { get; }
        uint WriteSecurityLevel { get; }
        /// <summary>
        /// Supplement keys are fetched by index as strings. GetFragmentMeanings selects internal or
        /// non-internal meanings with a bool.
        /// </summary>
        string GetTextTableSupplementKey(uint index);
        DtsDbVariantCodingStrings GetFragmentMeanings(bool bIsInternal);
    }
    public interface DtsDbVariantCodingFragments : DtsCollection, DtsNamedCollection, DtsObject
    {
        DtsDbVariantCodingFragment GetItemByIndex(uint index);
        DtsDbVariantCodingFragment GetItemByName(string name);
        List<DtsDbVariantCodingFragment> ToList();
        DtsDbVariantCodingFragment[] ToArray();
    }
    public interface DtsDbVariantCodingString : DtsObject { }
    public interface DtsDbVariantCodingStrings : DtsCollection, DtsNamedCollection, DtsObject
    {
        DtsDbVariantCodingString GetItemByIndex(uint index);
        DtsDbVariantCodingString GetItemByName(string name);
        List<DtsDbVariantCodingString> ToList();
        DtsDbVariantCodingString[] ToArray();
    }
    public interface DtsDbVariantIdentification : DtsDbDiagComPrimitive, DtsDbObject, DtsNamedObject, DtsObject { }
    public interface DtsDbVariantIdentificationAndSelection : DtsDbDiagComPrimitive, DtsDbObject, DtsNamedObject, DtsObject { }
    /// <summary>
    /// Connector and pins point both ways: DbVehicleConnectorPins here, and DbVehicleConnector on
    /// each pin.
    /// </summary>
    public interface DtsDbVehicleConnector : DtsDbObject, DtsNamedObject, DtsObject, MCDDbVehicleConnector
    {
        MCDDbVehicleConnectorPins DbVehicleConnectorPins { get; }
    }
    public interface DtsDbVehicleConnectorPin : DtsDbObject, DtsNamedObject, DtsObject, MCDDbVehicleConnectorPin
    {
        MCDDbVehicleConnector DbVehicleConnector { get; }
        ushort PinNumber { get; }
    }
    public interface DtsDbVehicleConnectorPins : DtsCollection, DtsNamedCollection, DtsObject, MCDDbVehicleConnectorPins
    {
        MCDDbVehicleConnectorPin GetItemByIndex(uint index);
        MCDDbVehicleConnectorPin GetItemByName(string name);
        List<MCDDbVehicleConnectorPin> ToList();
        MCDDbVehicleConnectorPin[] ToArray();
    }
    public interface DtsDbVehicleConnectors : DtsCollection, DtsNamedCollection, DtsObject, MCDDbVehicleConnectors
    {
        MCDDbVehicleConnector GetItemByIndex(uint index);
        MCDDbVehicleConnector GetItemByName(string name);
        List<MCDDbVehicleConnector> ToList();
        MCDDbVehicleConnector[] ToArray();
    }
    /// <summary>
    /// Fans out to logical links, physical links or interfaces, and vehicle connectors, each
    /// through its typed collection.
    /// </summary>
    public interface DtsDbVehicleInformation : DtsDbObject, DtsNamedObject, DtsObject, MCDDbVehicleInformation
    {
        MCDDbLogicalLinks DbLogicalLinks { get; }
        MCDDbPhysicalVehicleLinkOrInterfaces DbPhysicalVehicleLinkOrInterfaces { get; }
        MCDDbVehicleConnectors DbVehicleConnectors { get; }
    }
    public interface DtsDbVehicleInformations : DtsCollection, DtsNamedCollection, DtsObject
    {
        MCDDbVehicleInformation GetItemByIndex(uint index);
        MCDDbVehicleInformation GetItemByName(string name);
        List<MCDDbVehicleInformation> ToList();
        MCDDbVehicleInformation[] ToArray();
    }
}
