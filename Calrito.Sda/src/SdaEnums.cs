using System;

namespace Calrito.Sda
{
#pragma warning disable SA1600 // Elements should be documented
    // Every enum here crosses to native as a 4-byte int, either inside a record or by value.
    // RestartMode, ServiceInfoType, DoIPDetectionLevel, FileWriteMode, EcuOrderCriteria, ApiState,
    // PinState and SdaObjectType cross by value, so their numbers are written out and the native
    // side must use the same ones.

    /// <summary>
    /// Request tag passed with a service call in pdu-mode; selects which ECU responses come back.
    /// </summary>
    public enum AdditionalServiceTag
    {
        FULL_RESPONSES = 0,
        POS_RESPONSES,
        POS_RESPONSES_FOR_EACH_REQUEST,
        FIRST_POS_RESPONSE_POLL,
        FIRST_POS_RESPONSE_BLOCKING
    }

    /// <summary>
    /// State of the API: Initialize moves it from Uninitialized to Initialized, End moves it back.
    /// </summary>
    public enum ApiState
    {
        Uninitialized = 0,
        Initialized = 1
    }

    /// <summary>
    /// Processor architecture of the system the server runs on.
    /// </summary>
    public enum ArchitectureType
    {
        Unknown = 0,
        X86,
        X64,
        Arm64
    }

    /// <summary>
    /// How DoIP discovery results are combined; Collection (the default) collects every node found.
    /// </summary>
    public enum CombinationMode
    {
        Collection = 0
    }

    /// <summary>
    /// Which information an ECU configuration returns: the raw record value or its decoded parameters.
    /// </summary>
    public enum ConfigRecordInfoType
    {
        RecordValue = 0,
        Parameters
    }

    /// <summary>
    /// Data type of a parameter value (physical or coded).
    /// </summary>
    public enum DataType
    {
        Unknown = 0,
        Integer,
        Float,
        String,
        ByteField,
        Structure
    }

    /// <summary>
    /// Type of the data base of a project.
    /// </summary>
    public enum DatabaseType
    {
        Unknown = 0,
        Odx
    }

    /// <summary>
    /// How far DetectDynInterfaces looks for DoIP: not at all, for DoIP modules, or also for their nodes.
    /// </summary>
    public enum DoIPDetectionLevel
    {
        None = 0,
        Modules = 1,
        ModulesAndNodes = 2
    }

    /// <summary>
    /// Direction of an ECU configuration: read the coding from the ECU or write it to the ECU.
    /// </summary>
    public enum EcuConfigurationDirection
    {
        Read = 0,
        Write
    }

    /// <summary>
    /// Source of an ECU configuration: the Records passed in or the file named by FilePath.
    /// </summary>
    public enum EcuConfigurationMode
    {
        Records = 0,
        File
    }

    /// <summary>
    /// Ecu sorting strategy for dependency resolution: none, or along the ECU order.
    /// </summary>
    public enum EcuConfigurationSorting
    {
        None = 0,
        EcuOrder
    }

    /// <summary>
    /// Use an ECU order is made for: diagnosis, or flashing and coding.
    /// </summary>
    public enum EcuOrderCriteria
    {
        Diagnosis = 0,
        FlashCoding = 1
    }

    /// <summary>
    /// How the members of an ECU order group run: one after another, or in parallel up to ParallelLimit.
    /// </summary>
    public enum EcuOrderGroupMode
    {
        Sequential = 0,
        Parallel
    }

    /// <summary>
    /// Kind of an ECU order item: either an ecu or an ecu group.
    /// </summary>
    public enum EcuOrderItemType
    {
        Ecu = 0,
        EcuGroup
    }

    /// <summary>
    /// Error code reported by protocol in an SdaError.
    /// </summary>
    public enum ErrorCode
    {
        NoError = 0,
        General,
        InvalidArgument,
        NotFound,
        NegativeResponse,
        MvciError,
        NotLicensed
    }

    /// <summary>
    /// Kind of an SdaEvent reported on an event channel.
    /// </summary>
    public enum EventType
    {
        Unknown = 0,
        TargetStateChanged,
        VariantChanged,
        Error
    }

    /// <summary>
    /// Indication if a service is running (asynchronous), finished, or interrupted.
    /// </summary>
    public enum ExecutionState
    {
        Running = 0,
        Finished,
        Interrupted
    }

    /// <summary>
    /// Access rights of a file system element; All (the default) is Read | Write.
    /// </summary>
    [Flags]
    public enum FileAccessRights
    {
        None = 0,
        Read = 0x01,
        Write = 0x02,
        All = Read | Write
    }

    /// <summary>
    /// How WriteFile writes: replace the file content or append to it.
    /// </summary>
    public enum FileWriteMode
    {
        Overwrite = 0,
        Append = 1
    }

    /// <summary>
    /// Kind of device: a PC or a vehicle communication interface (VCI).
    /// </summary>
    public enum HardwareType
    {
        Unknown = 0,
        PC,
        VCI
    }

    /// <summary>
    /// Identification blocks a quick test reads; All is the default.
    /// </summary>
    public enum IdentificationBlockType
    {
        All = 0
    }

    /// <summary>
    /// Preselection of the session initialisation mode of a project or a target.
    /// </summary>
    public enum InitMode
    {
        Default = 0,
        Automatic,
        Manual
    }

    /// <summary>
    /// Type of a bus system interface handler.
    /// </summary>
    public enum InterfaceProviderType
    {
        Unknown = 0,
        Mvci,
        Pdu,
        DoIP
    }

    /// <summary>
    /// IP version of a monitored DoIP packet.
    /// </summary>
    public enum IpVersion
    {
        Undefined = 0,
        IPv4,
        IPv6
    }

    /// <summary>
    /// Type of a physical link (bus).
    /// </summary>
    public enum LinkType
    {
        Unknown = 0,
        CAN,
        LIN,
        FlexRay,
        KLine,
        Ethernet
    }

    /// <summary>
    /// Bus of a monitoring item: LIN, CAN, FlexRay, K-Line, or Doip.
    /// </summary>
    public enum MonitoringItemType
    {
        LIN = 0,
        CAN,
        FlexRay,
        KLine,
        DoIP
    }

    /// <summary>
    /// Operating system the server runs on.
    /// </summary>
    public enum OperatingSystemType
    {
        Unknown = 0,
        Windows,
        Linux
    }

    /// <summary>
    /// The type of the limit range: where a value stands against its limits.
    /// </summary>
    public enum ParamRangeInfo
    {
        Valid = 0,
        NotValid,
        NotDefined,
        NotAvailable
    }

    /// <summary>
    /// DoIP payload type of a monitored DoIP packet.
    /// </summary>
    public enum PayloadType
    {
        Undefined = 0,
        VehicleIdentificationRequest,
        VehicleIdentificationResponse,
        RoutingActivationRequest,
        RoutingActivationResponse,
        DiagnosticMessage,
        DiagnosticMessageAck,
        DiagnosticMessageNack
    }

    /// <summary>
    /// Type of the MVCI protocol message indication of a PDU monitoring item.
    /// </summary>
    public enum PduMonitorMessageType
    {
        Transmit = 0,
        Receive,
        Error
    }

    /// <summary>
    /// State of the Ethernet activation pin; Off and On match the bool senseState of SetEthernetPinState.
    /// </summary>
    public enum PinState
    {
        Unknown = -1,
        Off = 0,
        On = 1
    }

    /// <summary>
    /// Mode of the DoIP preselection; PreselectionValue holds the VIN, entity ID or group ID.
    /// </summary>
    public enum PreselectionMode
    {
        None = 0,
        Vin,
        EntityId,
        GroupId
    }

    /// <summary>
    /// Transport protocol of a monitored DoIP packet.
    /// </summary>
    public enum ProtocolType
    {
        Undefined = 0,
        TCP,
        UDP
    }

    /// <summary>
    /// Run state of an ECU found by a quick test.
    /// </summary>
    public enum QuickTestEcuRunState
    {
        Unknown = 0,
        Running,
        NotRunning
    }

    /// <summary>
    /// A step of a quick test; each one fills the matching part of QuickTestResult.
    /// </summary>
    public enum QuickTestStage
    {
        VariantIdentification = 0,
        IdentValues,
        Dtcs,
        SupportedDtcs,
        Coding,
        ClearDtcs,
        AdditionalServices
    }

    /// <summary>
    /// What a quick test does: read identification values (the default), read DTCs, or run the listed stages.
    /// </summary>
    public enum QuicktestMode
    {
        IdentValues = 0,
        Dtcs,
        Custom
    }

    /// <summary>
    /// ResponseTypes of a service response: positive or negative.
    /// </summary>
    public enum ResponseType
    {
        POS_RESPONSE = 0,
        NEG_RESPONSE
    }

    /// <summary>
    /// How RestartServer restarts the server: normally, or forced.
    /// </summary>
    public enum RestartMode
    {
        Normal = 0,
        Forced = 1
    }

    /// <summary>
    /// Type tag of a native object handed to the ObjectMapper.
    /// </summary>
    internal enum SdaObjectType
    {
        SdaObjectType_Undefined = 0,
        SdaObjectType_SmartApi = 1
    }

    /// <summary>
    /// Which parts of a service GetServiceInfos and GetParameterInfo describe.
    /// </summary>
    [Flags]
    public enum ServiceInfoType
    {
        None = 0,
        Parameters = 1,
        Responses = 2,
        All = 3
    }

    /// <summary>
    /// Kind of a service: a diagnostic service or a job.
    /// </summary>
    public enum ServiceType
    {
        Unknown = 0,
        DiagService,
        Job
    }
#pragma warning restore SA1600 // Elements should be documented
}
