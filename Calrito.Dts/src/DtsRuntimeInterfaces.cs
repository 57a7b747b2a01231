/*
 * Declares the Dts contracts for the diagnostic runtime objects, layered over the MCD interfaces.
 * Most item interfaces join DtsObject with an MCD counterpart and may add Dts members. Each
 * collection interface joins DtsCollection, plus DtsNamedCollection where items can be looked up
 * by name, with typed accessors. Collections share one access shape: GetItemByIndex with an
 * unsigned index, and ToList and ToArray to get the items as a List or an array. The editable
 * collections add CreateItem and RemoveItem. Many members have a setter but no getter, so a value
 * written through these interfaces cannot be read back through the same one.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Calrito.Dts
{
    // The Dts interfaces of the runtime objects (primitives, results, parameters, links,
    // system), one per wrapper or item type, each with the members its wrappers implement through
    // CSNIDTS_<Interface>_*.
    public interface DtsAccessKey : DtsObject, MCDAccessKey { }
    /// <summary>
    /// GetItemByIndex returns MCDAccessKey, not DtsAccessKey, so a caller must cast an item to
    /// reach its DtsObject members; because the index is a uint, a negative position cannot even be
    /// passed.
    /// </summary>
    public interface DtsAccessKeys : DtsCollection, DtsObject
    {
        MCDAccessKey GetItemByIndex(uint index);
        List<MCDAccessKey> ToList();
        MCDAccessKey[] ToArray();
    }
    public interface DtsAudience : DtsObject, MCDAudience { }
    public interface DtsCanFilter : DtsObject { }
    /// <summary>
    /// Entries have no names, so this collection has no DtsNamedCollection, CreateItem takes no
    /// arguments, and RemoveItem takes the entry object that GetItemByIndex or CreateItem returned.
    /// </summary>
    public interface DtsCanFilterEntries : DtsCollection, DtsObject
    {
        DtsCanFilterEntry GetItemByIndex(uint index);
        DtsCanFilterEntry CreateItem();
        void RemoveItem(DtsCanFilterEntry entry);
        List<DtsCanFilterEntry> ToList();
        DtsCanFilterEntry[] ToArray();
    }
    public interface DtsCanFilterEntry : DtsObject
    {
        uint Identifier { get; set; }
        bool Extended { get; set; }
    }
    /// <summary>
    /// Filters are named, so CreateItem needs the name that GetItemByName later looks up, unlike
    /// the unnamed entry collection above.
    /// </summary>
    public interface DtsCanFilters : DtsCollection, DtsNamedCollection, DtsObject
    {
        DtsCanFilter GetItemByIndex(uint index);
        DtsCanFilter GetItemByName(string name);
        DtsCanFilter CreateItem(string name);
        void RemoveItem(DtsCanFilter item);
        List<DtsCanFilter> ToList();
        DtsCanFilter[] ToArray();
    }
    public interface DtsComPrimitiveEvent : DtsEvent, DtsObject { }
    public interface DtsConfigurationIdItem : DtsConfigurationItem, DtsNamedObject, DtsObject { }
    public interface DtsConfigurationRecord : DtsObject, MCDConfigurationRecord { }
    public interface DtsConstraint : DtsObject, MCDConstraint
    {
        MCDInterval Interval { get; }
        MCDScaleConstraints ScaleConstraints { get; }
        bool IsComputed { get; }
    }
    public interface DtsDataIdItem : DtsConfigurationItem, DtsNamedObject, DtsObject { }
    /// <summary>
    /// Does not derive from DtsCollection, so it declares its own Count; it offers only counting
    /// and removal, with no item getter, and RemoveByIndex takes the same uint position as the
    /// other collections.
    /// </summary>
    public interface DtsDatatypeCollection : DtsObject
    {
        uint Count { get; }
        void RemoveAll();
        void RemoveByIndex(uint index);
    }
    public interface DtsDelay : DtsDiagComPrimitive, DtsObject
    {
        uint TimeDelay { get; set; }
    }
    public interface DtsDiagComPrimitives : DtsCollection, DtsObject
    {
        MCDDiagComPrimitive GetItemByIndex(uint index);
        List<MCDDiagComPrimitive> ToList();
        MCDDiagComPrimitive[] ToArray();
    }
    /// <summary>
    /// Has the same two members as DtsDynIdReadComPrimitive but no shared base interface, so code
    /// that sets DynId or DefinitionMode on both kinds must handle each type separately.
    /// </summary>
    public interface DtsDynIdClearComPrimitive : DtsDataPrimitive, DtsDiagComPrimitive, DtsObject
    {
        MCDValue DynId { get; set; }
        string DefinitionMode { get; set; }
    }
    public interface DtsDynIdReadComPrimitive : DtsDataPrimitive, DtsDiagComPrimitive, DtsObject
    {
        MCDValue DynId { get; set; }
        string DefinitionMode { get; set; }
    }
    public interface DtsError : DtsObject, MCDError { }
    public interface DtsErrors : DtsObject, MCDErrors { }
    /// <summary>
    /// All three session members are setters only, so the session chosen by flash key, by name or
    /// by database object cannot be read back through this interface.
    /// </summary>
    public interface DtsFlashJob : DtsDataPrimitive, DtsDiagComPrimitive, DtsJob, DtsObject
    {
        string SessionByFlashKey { set; }
        string SessionByName { set; }
        MCDDbFlashSession Session { set; }
    }
    public interface DtsGlobalProtocolParameter : DtsObject { }
    /// <summary>
    /// Parameters gives the named collection of this set's parameters; Update takes no arguments
    /// and returns nothing, so its effect is seen only through the implementing object.
    /// </summary>
    public interface DtsGlobalProtocolParameterSet : DtsNamedObject, DtsObject
    {
        void Update();
        DtsGlobalProtocolParameters Parameters { get; }
    }
    public interface DtsGlobalProtocolParameterSets : DtsCollection, DtsNamedCollection, DtsObject
    {
        DtsGlobalProtocolParameterSet GetItemByName(string name);
        DtsGlobalProtocolParameterSet GetItemByIndex(uint index);
        List<DtsGlobalProtocolParameterSet> ToList();
        DtsGlobalProtocolParameterSet[] ToArray();
    }
    public interface DtsGlobalProtocolParameters : DtsCollection, DtsNamedCollection, DtsObject
    {
        DtsGlobalProtocolParameter GetItemByName(string name);
        DtsGlobalProtocolParameter GetItemByIndex(uint index);
        List<DtsGlobalProtocolParameter> ToList();
        DtsGlobalProtocolParameter[] ToArray();
    }
    public interface DtsGotoOffline : DtsDiagComPrimitive, DtsObject { }
    public interface DtsGotoOnline : DtsDiagComPrimitive, DtsObject { }
    public interface DtsHexService : DtsDataPrimitive, DtsDiagComPrimitive, DtsObject
    {
        uint ServiceID { get; set; }
    }
    public interface DtsInterface : DtsObject, MCDInterface { }
    public interface DtsInterfaceInformation : DtsObject { }
    public interface DtsInterfaceInformations : DtsCollection, DtsObject
    {
        DtsInterfaceInformation GetItemByIndex(uint index);
        List<DtsInterfaceInformation> ToList();
        DtsInterfaceInformation[] ToArray();
    }
    public interface DtsInterfaceLinkInformation : DtsObject { }
    public interface DtsInterfaceLinkInformations : DtsCollection, DtsObject
    {
        DtsInterfaceLinkInformation GetItemByIndex(uint index);
        List<DtsInterfaceLinkInformation> ToList();
        DtsInterfaceLinkInformation[] ToArray();
    }
    /// <summary>
    /// Every member is a getter, so through this interface a resource's link, interface, protocol
    /// type and availability or use flags can be read but not changed.
    /// </summary>
    public interface DtsInterfaceResource : DtsNamedObject, DtsObject, MCDInterfaceResource
    {
        MCDDbPhysicalVehicleLinkOrInterface DbPhysicalInterfaceLink { get; }
        MCDInterface Interface { get; }
        string ProtocolType { get; }
        bool IsAvailable { get; }
        bool IsInUse { get; }
    }
    public interface DtsInterfaceResources : DtsCollection, DtsNamedCollection, DtsObject
    {
        MCDInterfaceResource GetItemByIndex(uint index);
        MCDInterfaceResource GetItemByName(string name);
        List<MCDInterfaceResource> ToList();
        MCDInterfaceResource[] ToArray();
    }
    public interface DtsInterfaces : DtsCollection, DtsNamedCollection, DtsObject
    {
        MCDInterface GetItemByIndex(uint index);
        MCDInterface GetItemByName(string name);
        List<MCDInterface> ToList();
        MCDInterface[] ToArray();
    }
    public interface DtsInterval : DtsObject, MCDInterval { }
    public interface DtsIntervals : DtsCollection, DtsObject, MCDIntervals
    {
        MCDInterval GetItemByIndex(uint index);
        List<MCDInterval> ToList();
        MCDInterval[] ToArray();
    }
    public interface DtsLicenseInfo : DtsObject { }
    public interface DtsLicenseInfos : DtsCollection, DtsObject
    {
        DtsLicenseInfo GetItemByIndex(uint index);
        List<DtsLicenseInfo> ToList();
        DtsLicenseInfo[] ToArray();
    }
    public interface DtsLinkMapping : DtsObject { }
    public interface DtsLinkMappings : DtsCollection, DtsObject
    {
        DtsLinkMapping GetItemByIndex(uint index);
        void RemoveItem(DtsLinkMapping item);
        DtsLinkMapping CreateItem();
        List<DtsLinkMapping> ToList();
        DtsLinkMapping[] ToArray();
    }
    public interface DtsLogicalLink : DtsObject, MCDLogicalLink { }
    public interface DtsLogicalLinkConfig : DtsObject { }
    public interface DtsLogicalLinkConfigs : DtsCollection, DtsObject
    {
        DtsLogicalLinkConfig GetItemByIndex(uint index);
        List<DtsLogicalLinkConfig> ToList();
        DtsLogicalLinkConfig[] ToArray();
    }
    public interface DtsLogicalLinkEvent : DtsEvent, DtsObject { }
    public interface DtsLogicalLinkFilterConfig : DtsObject { }
    public interface DtsLogicalLinkFilterConfigs : DtsCollection, DtsObject
    {
        DtsLogicalLinkFilterConfig GetItemByIndex(uint index);
        DtsLogicalLinkFilterConfig CreateItem(string filterName);
        void RemoveItem(DtsLogicalLinkFilterConfig filterConfig);
        DtsLogicalLinkFilterConfig GetItemByName(string name);
        List<DtsLogicalLinkFilterConfig> ToList();
        DtsLogicalLinkFilterConfig[] ToArray();
    }
    /// <summary>
    /// Inherits the read accessors of DtsValues and adds editing; Add and Remove take the MCDValue
    /// itself, while RemoveByIndex takes a uint position.
    /// </summary>
    public interface DtsMessageFilterValues : DtsCollection, DtsObject, DtsValues
    {
        void Remove(MCDValue filterValue);
        void RemoveAll();
        void RemoveByIndex(uint index);
        void Add(MCDValue filterValue);
    }
    public interface DtsMessageFilters : DtsObject, MCDMessageFilters { }
    /// <summary>
    /// Every member is a setter only, so configured bus timing and the CanFD flag cannot be read
    /// back through this interface.
    /// </summary>
    public interface DtsMonitorParameters : DtsObject
    {
        uint Baudrate { set; }
        uint BitSamplePoint { set; }
        uint SamplesPerBit { set; }
        uint SyncJumpWidth { set; }
        bool CanFD { set; }
    }
    /// <summary>
    /// Both fetch methods take the requested frame count numReq: one returns frames as strings, the
    /// other as raw bytes. The two fire-event settings are ushort setters, so they accept 0 to
    /// 65535, and Parameters can be set but not read.
    /// </summary>
    public interface DtsMonitoringLink : DtsNamedObject, DtsObject, MCDMonitoringLink
    {
        string[] FetchMonitoringFrames(uint numReq);
        MCDInterfaceResource InterfaceResource { get; }
        MCDMessageFilters MessageFilters { get; }
        ushort NoOfSampleToFireEvent { set; }
        ushort TimeToFireEvent { set; }
        void Start();
        void Stop();
        void StartFileTrace();
        void StopFileTrace();
        void OpenFileTrace(string FileName);
        void CloseFileTrace();
        byte[] FetchDtsMonitorFrames(uint numReq);
        DtsMonitorParameters Parameters { set; }
    }
    public interface DtsMultipleEcuJob : DtsDataPrimitive, DtsDiagComPrimitive, DtsJob, DtsObject { }
    /// <summary>
    /// Three value members differ in direction: MatchingDbItemValue is read-only,
    /// ItemValueByDbObject is write-only, and ItemValueDts can be both read and written as an
    /// MCDValue.
    /// </summary>
    public interface DtsOptionItem : DtsConfigurationItem, DtsNamedObject, DtsObject, MCDOptionItem
    {
        ushort DecimalPlaces { get; }
        MCDDbItemValue MatchingDbItemValue { get; }
        MCDDbItemValue ItemValueByDbObject { set; }
        MCDValue ItemValueDts { get; set; }
    }
    public interface DtsOptionItems : DtsCollection, DtsNamedCollection, DtsObject
    {
        MCDOptionItem GetItemByIndex(uint index);
        MCDOptionItem GetItemByName(string name);
        List<MCDOptionItem> ToList();
        MCDOptionItem[] ToArray();
    }
    public interface DtsParameterMetaInfo : DtsObject { }
    public interface DtsPduApiInformation : DtsObject { }
    public interface DtsPduApiInformations : DtsCollection, DtsObject
    {
        DtsPduApiInformation GetItemByIndex(uint index);
        List<DtsPduApiInformation> ToList();
        DtsPduApiInformation[] ToArray();
    }
    public interface DtsPhysicalInterfaceLink : DtsObject
    {
        MCDInterface Interface { get; }
    }
    public interface DtsProtocolParameter : DtsNamedObject, DtsObject, DtsParameter, DtsRequestParameter { }
    /// <summary>
    /// GetParameterLevel and FetchValueFromInterface each take a parameter's short name, while
    /// FetchValuesFromInterface takes none.
    /// </summary>
    public interface DtsProtocolParameterSet : DtsDiagComPrimitive, DtsObject
    {
        DtsProtocolParameterLevel GetParameterLevel(string shortName);
        void FetchValueFromInterface(string shortName);
        void FetchValuesFromInterface();
    }
    public interface DtsReadDiagComPrimitives : DtsCollection, DtsObject, MCDReadDiagComPrimitives
    {
        MCDDiagComPrimitive GetItemByIndex(uint index);
        List<MCDDiagComPrimitive> ToList();
        MCDDiagComPrimitive[] ToArray();
    }
    public interface DtsRequest : DtsObject, MCDRequest { }
    public interface DtsRequestParameters : DtsCollection, DtsNamedCollection, DtsObject, MCDRequestParameters
    {
        MCDRequestParameter GetItemByIndex(uint index);
        MCDRequestParameter GetItemByName(string name);
        List<MCDRequestParameter> ToList();
        MCDRequestParameter[] ToArray();
    }
    public interface DtsResponse : DtsObject, MCDResponse { }
    public interface DtsResult : DtsObject, MCDResult { }
    public interface DtsResultState : DtsObject, MCDResultState { }
    /// <summary>
    /// Add builds a result from an error and a result type, while AddWithContent takes an existing
    /// MCDResult; both return an MCDResult.
    /// </summary>
    public interface DtsResults : DtsCollection, DtsObject, MCDResults
    {
        MCDResult GetItemByIndex(uint index);
        MCDResult Add(MCDError pError, MCDResultType type);
        MCDResult AddWithContent(MCDResult pResult);
        List<MCDResult> ToList();
        MCDResult[] ToArray();
    }
    public interface DtsScaleConstraint : DtsObject, MCDScaleConstraint { }
    public interface DtsScaleConstraints : DtsCollection, DtsObject, MCDScaleConstraints
    {
        MCDScaleConstraint GetItemByIndex(uint index);
        List<MCDScaleConstraint> ToList();
        MCDScaleConstraint[] ToArray();
    }
    /// <summary>
    /// Range info pairs by short name: GetParameterValueRangeInfo reads it and
    /// SetParameterValueByRangeInfo writes a parameter's value from it. Suppress-positive-response
    /// is split into a read-only IsSuppressPositiveResponse and a write-only
    /// SuppressPositiveResponse.
    /// </summary>
    public interface DtsService : DtsDataPrimitive, DtsDiagComPrimitive, DtsObject
    {
        MCDRangeInfo GetParameterValueRangeInfo(string shortName);
        void SetParameterValueByRangeInfo(string shortName, MCDRangeInfo rangeInfo);
        MCDTransmissionMode RuntimeTransmissionMode { get; set; }
        ushort DefaultResultBufferSize { get; }
        bool IsSuppressPositiveResponse { get; }
        bool SuppressPositiveResponse { set; }
        bool HasSuppressPositiveResponseCapability { get; }
        MCDResponse GetResponse(MCDDbResponse pDbResponse);
    }
    public interface DtsSingleEcuJob : DtsDataPrimitive, DtsDiagComPrimitive, DtsJob, DtsObject { }
    /// <summary>
    /// Repeats DtsService's three suppress-positive-response members without a common interface, so
    /// code that handles both must cast to each type.
    /// </summary>
    public interface DtsStartCommunication : DtsDiagComPrimitive, DtsObject
    {
        bool HasSuppressPositiveResponseCapability { get; }
        bool IsSuppressPositiveResponse { get; }
        bool SuppressPositiveResponse { set; }
    }
    public interface DtsStopCommunication : DtsDiagComPrimitive, DtsObject
    {
        bool HasSuppressPositiveResponseCapability { get; }
        bool IsSuppressPositiveResponse { get; }
        bool SuppressPositiveResponse { set; }
    }
    public interface DtsSystemItem : DtsConfigurationItem, DtsNamedObject, DtsObject, MCDSystemItem { }
    public interface DtsSystemItems : DtsCollection, DtsNamedCollection, DtsObject
    {
        MCDSystemItem GetItemByIndex(uint index);
        MCDSystemItem GetItemByName(string name);
        List<MCDSystemItem> ToList();
        MCDSystemItem[] ToArray();
    }
    /// <summary>
    /// Items are unnamed and can be created here, but this interface declares no RemoveItem.
    /// </summary>
    public interface DtsSystemProperties : DtsCollection, DtsObject
    {
        DtsSystemProperty CreateItem();
        DtsSystemProperty GetItemByIndex(uint index);
        List<DtsSystemProperty> ToList();
        DtsSystemProperty[] ToArray();
    }
    /// <summary>
    /// Value can be both read and written as an MCDValue, while StringValue can only be written, so
    /// a value set as a string must be read back through Value.
    /// </summary>
    public interface DtsSystemProperty : DtsObject
    {
        MCDValue Value { get; set; }
        string Name { get; set; }
        string StringValue { set; }
    }
    public interface DtsTextTableElement : DtsObject, MCDTextTableElement
    {
        string LongNameID { get; }
        MCDInterval Interval { get; }
        string LongName { get; }
        string Description { get; }
    }
    public interface DtsTextTableElements : DtsCollection, DtsObject, MCDTextTableElements
    {
        MCDTextTableElement GetItemByIndex(uint index);
        List<MCDTextTableElement> ToList();
        MCDTextTableElement[] ToArray();
    }
    public interface DtsValue : DtsObject, MCDValue { }
    public interface DtsValues : DtsCollection, DtsObject, MCDValues
    {
        MCDValue GetItemByIndex(uint index);
        List<MCDValue> ToList();
        MCDValue[] ToArray();
    }
    public interface DtsVariantIdentification : DtsDiagComPrimitive, DtsObject { }
    public interface DtsVariantIdentificationAndSelection : DtsDiagComPrimitive, DtsObject { }
    public interface DtsVersion : DtsObject, MCDVersion { }
}
