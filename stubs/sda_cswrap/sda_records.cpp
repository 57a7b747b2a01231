// Stand-in (not the real engine): release and deep copy of every record, and the per-record
// exports (create/release and the marshal self-test). Generated from the managed classes.
#include "sda_structs.h"

void rel(BrokerInfo& r) {
    rel(r.m_PduApiVersion);
    rel(r.m_SdaVersion);
    rel(r.m_CosVersion);
    rel(r.m_FirmwareVersion);
    rel(r.m_VciPort);
    rel(r.m_VciPortUdp);
    rel(r.m_UpTime);
    rel(r.m_RegistrationTime);
    rel(r.m_Status);
    rel(r.m_RemoteConnectionCount);
    rel(r.m_Name);
}
void cp(const BrokerInfo& s, BrokerInfo& d) {
    cp(s.m_PduApiVersion, d.m_PduApiVersion);
    cp(s.m_SdaVersion, d.m_SdaVersion);
    cp(s.m_CosVersion, d.m_CosVersion);
    cp(s.m_FirmwareVersion, d.m_FirmwareVersion);
    cp(s.m_VciPort, d.m_VciPort);
    cp(s.m_VciPortUdp, d.m_VciPortUdp);
    cp(s.m_UpTime, d.m_UpTime);
    cp(s.m_RegistrationTime, d.m_RegistrationTime);
    cp(s.m_Status, d.m_Status);
    cp(s.m_RemoteConnectionCount, d.m_RemoteConnectionCount);
    cp(s.m_Name, d.m_Name);
}
RECORD_EXPORTS(BrokerInfo)

void rel(ClearDtcResult& r) {
    rel(r.m_ExecutionState);
    rel(r.m_Error);
    rel(r.m_Target);
}
void cp(const ClearDtcResult& s, ClearDtcResult& d) {
    cp(s.m_ExecutionState, d.m_ExecutionState);
    cp(s.m_Error, d.m_Error);
    cp(s.m_Target, d.m_Target);
}
RECORD_EXPORTS(ClearDtcResult)

void rel(ClientConnection& r) {
    rel(r.m_LastRequestTime);
    rel(r.m_Port);
    rel(r.m_ServerPort);
    rel(r.m_ClientId);
    rel(r.m_ipAddress);
}
void cp(const ClientConnection& s, ClientConnection& d) {
    cp(s.m_LastRequestTime, d.m_LastRequestTime);
    cp(s.m_Port, d.m_Port);
    cp(s.m_ServerPort, d.m_ServerPort);
    cp(s.m_ClientId, d.m_ClientId);
    cp(s.m_ipAddress, d.m_ipAddress);
}
RECORD_EXPORTS(ClientConnection)

void rel(CodingResult& r) {
    rel(r.m_Target);
    rel(r.m_CodingStrings);
    rel(r.m_Error);
    rel(r.m_ExecutionState);
}
void cp(const CodingResult& s, CodingResult& d) {
    cp(s.m_Target, d.m_Target);
    cp(s.m_CodingStrings, d.m_CodingStrings);
    cp(s.m_Error, d.m_Error);
    cp(s.m_ExecutionState, d.m_ExecutionState);
}
RECORD_EXPORTS(CodingResult)

void rel(CodingString& r) {
    rel(r.m_SymbolicValues);
    rel(r.m_ServiceId);
    rel(r.m_RecordDataIdentifier);
    rel(r.m_Error);
    rel(r.m_Name);
    rel(r.m_Value);
    rel(r.m_SegmentNumber);
}
void cp(const CodingString& s, CodingString& d) {
    cp(s.m_SymbolicValues, d.m_SymbolicValues);
    cp(s.m_ServiceId, d.m_ServiceId);
    cp(s.m_RecordDataIdentifier, d.m_RecordDataIdentifier);
    cp(s.m_Error, d.m_Error);
    cp(s.m_Name, d.m_Name);
    cp(s.m_Value, d.m_Value);
    cp(s.m_SegmentNumber, d.m_SegmentNumber);
}
RECORD_EXPORTS(CodingString)

void rel(ConfigParameterItem& r) {
    rel(r.m_Name);
    rel(r.m_DisplayName);
    rel(r.m_Description);
    rel(r.m_DisplayNameId);
    rel(r.m_Type);
    rel(r.m_Unit);
    rel(r.m_LowerLimit);
    rel(r.m_UpperLimit);
    rel(r.m_DefaultValue);
    rel(r.m_ValueList);
    rel(r.m_Error);
    rel(r.m_BytePosition);
    rel(r.m_BitPosition);
    rel(r.m_BitLength);
    rel(r.m_DecimalPlaces);
    rel(r.m_Radix);
    rel(r.m_HasDefaultValue);
    rel(r.m_RawValue);
    rel(r.m_RangeInfo);
    rel(r.m_ItemValues);
    rel(r.m_Value);
}
void cp(const ConfigParameterItem& s, ConfigParameterItem& d) {
    cp(s.m_Name, d.m_Name);
    cp(s.m_DisplayName, d.m_DisplayName);
    cp(s.m_Description, d.m_Description);
    cp(s.m_DisplayNameId, d.m_DisplayNameId);
    cp(s.m_Type, d.m_Type);
    cp(s.m_Unit, d.m_Unit);
    cp(s.m_LowerLimit, d.m_LowerLimit);
    cp(s.m_UpperLimit, d.m_UpperLimit);
    cp(s.m_DefaultValue, d.m_DefaultValue);
    cp(s.m_ValueList, d.m_ValueList);
    cp(s.m_Error, d.m_Error);
    cp(s.m_BytePosition, d.m_BytePosition);
    cp(s.m_BitPosition, d.m_BitPosition);
    cp(s.m_BitLength, d.m_BitLength);
    cp(s.m_DecimalPlaces, d.m_DecimalPlaces);
    cp(s.m_Radix, d.m_Radix);
    cp(s.m_HasDefaultValue, d.m_HasDefaultValue);
    cp(s.m_RawValue, d.m_RawValue);
    cp(s.m_RangeInfo, d.m_RangeInfo);
    cp(s.m_ItemValues, d.m_ItemValues);
    cp(s.m_Value, d.m_Value);
}
RECORD_EXPORTS(ConfigParameterItem)

void rel(ConfigRecord& r) {
    rel(r.m_Name);
    rel(r.m_DisplayName);
    rel(r.m_Description);
    rel(r.m_DisplayNameId);
    rel(r.m_SegmentNumber);
    rel(r.m_CodingSet);
    rel(r.m_ConfigRecordValue);
    rel(r.m_Errors);
    rel(r.m_ExecutionState);
    rel(r.m_ServiceId);
    rel(r.m_Parameters);
    rel(r.m_DefaultConfigRecords);
    rel(r.m_DataId);
    rel(r.m_Records);
    rel(r.m_ServiceResults);
}
void cp(const ConfigRecord& s, ConfigRecord& d) {
    cp(s.m_Name, d.m_Name);
    cp(s.m_DisplayName, d.m_DisplayName);
    cp(s.m_Description, d.m_Description);
    cp(s.m_DisplayNameId, d.m_DisplayNameId);
    cp(s.m_SegmentNumber, d.m_SegmentNumber);
    cp(s.m_CodingSet, d.m_CodingSet);
    cp(s.m_ConfigRecordValue, d.m_ConfigRecordValue);
    cp(s.m_Errors, d.m_Errors);
    cp(s.m_ExecutionState, d.m_ExecutionState);
    cp(s.m_ServiceId, d.m_ServiceId);
    cp(s.m_Parameters, d.m_Parameters);
    cp(s.m_DefaultConfigRecords, d.m_DefaultConfigRecords);
    cp(s.m_DataId, d.m_DataId);
    cp(s.m_Records, d.m_Records);
    cp(s.m_ServiceResults, d.m_ServiceResults);
}
RECORD_EXPORTS(ConfigRecord)

void rel(ConnectionAddress& r) {
    rel(r.m_IpAddress);
    rel(r.m_Port);
}
void cp(const ConnectionAddress& s, ConnectionAddress& d) {
    cp(s.m_IpAddress, d.m_IpAddress);
    cp(s.m_Port, d.m_Port);
}
RECORD_EXPORTS(ConnectionAddress)

void rel(ConstraintInfo& r) {
    rel(r.m_LowerLimit);
    rel(r.m_UpperLimit);
    rel(r.m_IsComputed);
    rel(r.m_ScaleConstraints);
}
void cp(const ConstraintInfo& s, ConstraintInfo& d) {
    cp(s.m_LowerLimit, d.m_LowerLimit);
    cp(s.m_UpperLimit, d.m_UpperLimit);
    cp(s.m_IsComputed, d.m_IsComputed);
    cp(s.m_ScaleConstraints, d.m_ScaleConstraints);
}
RECORD_EXPORTS(ConstraintInfo)

void rel(CopyConfig& r) {
    rel(r.m_SourcePath);
    rel(r.m_TargetPath);
    rel(r.m_Overwrite);
    rel(r.m_Recursive);
    rel(r.m_Filters);
    rel(r.m_ZipBeforeCopy);
}
void cp(const CopyConfig& s, CopyConfig& d) {
    cp(s.m_SourcePath, d.m_SourcePath);
    cp(s.m_TargetPath, d.m_TargetPath);
    cp(s.m_Overwrite, d.m_Overwrite);
    cp(s.m_Recursive, d.m_Recursive);
    cp(s.m_Filters, d.m_Filters);
    cp(s.m_ZipBeforeCopy, d.m_ZipBeforeCopy);
}
RECORD_EXPORTS(CopyConfig)

void rel(CreateVehicleUpdateConfigConfig& r) {
    rel(r.m_UpdateFile);
    rel(r.m_UpdateFileContent);
    rel(r.m_VariantIdentResults);
    rel(r.m_FilteredTargets);
    rel(r.m_Protocol);
}
void cp(const CreateVehicleUpdateConfigConfig& s, CreateVehicleUpdateConfigConfig& d) {
    cp(s.m_UpdateFile, d.m_UpdateFile);
    cp(s.m_UpdateFileContent, d.m_UpdateFileContent);
    cp(s.m_VariantIdentResults, d.m_VariantIdentResults);
    cp(s.m_FilteredTargets, d.m_FilteredTargets);
    cp(s.m_Protocol, d.m_Protocol);
}
RECORD_EXPORTS(CreateVehicleUpdateConfigConfig)

void rel(CyclicServiceResult& r) {
    rel(r.m_Results);
    rel(r.m_Error);
    rel(r.m_Handle);
}
void cp(const CyclicServiceResult& s, CyclicServiceResult& d) {
    cp(s.m_Results, d.m_Results);
    cp(s.m_Error, d.m_Error);
    cp(s.m_Handle, d.m_Handle);
}
RECORD_EXPORTS(CyclicServiceResult)

void rel(CyclicStartConfig& r) {
    rel(r.m_Service);
    rel(r.m_Target);
    rel(r.m_CycleTime);
    rel(r.m_CollectCounter);
    rel(r.m_Handle);
}
void cp(const CyclicStartConfig& s, CyclicStartConfig& d) {
    cp(s.m_Service, d.m_Service);
    cp(s.m_Target, d.m_Target);
    cp(s.m_CycleTime, d.m_CycleTime);
    cp(s.m_CollectCounter, d.m_CollectCounter);
    cp(s.m_Handle, d.m_Handle);
}
RECORD_EXPORTS(CyclicStartConfig)

void rel(CyclicStartResult& r) {
    rel(r.m_Error);
    rel(r.m_Target);
    rel(r.m_Handle);
    rel(r.m_CycleTime);
    rel(r.m_Service);
    rel(r.m_CollectCounter);
}
void cp(const CyclicStartResult& s, CyclicStartResult& d) {
    cp(s.m_Error, d.m_Error);
    cp(s.m_Target, d.m_Target);
    cp(s.m_Handle, d.m_Handle);
    cp(s.m_CycleTime, d.m_CycleTime);
    cp(s.m_Service, d.m_Service);
    cp(s.m_CollectCounter, d.m_CollectCounter);
}
RECORD_EXPORTS(CyclicStartResult)

void rel(DataRecord& r) {
    rel(r.m_Name);
    rel(r.m_DisplayName);
    rel(r.m_Description);
    rel(r.m_DisplayNameId);
    rel(r.m_Rule);
    rel(r.m_CodingString);
    rel(r.m_Key);
}
void cp(const DataRecord& s, DataRecord& d) {
    cp(s.m_Name, d.m_Name);
    cp(s.m_DisplayName, d.m_DisplayName);
    cp(s.m_Description, d.m_Description);
    cp(s.m_DisplayNameId, d.m_DisplayNameId);
    cp(s.m_Rule, d.m_Rule);
    cp(s.m_CodingString, d.m_CodingString);
    cp(s.m_Key, d.m_Key);
}
RECORD_EXPORTS(DataRecord)

void rel(DbFileInfo& r) {
    rel(r.m_FilePath);
    rel(r.m_RelatedTargets);
    rel(r.m_FileVersion);
    rel(r.m_ShortName);
}
void cp(const DbFileInfo& s, DbFileInfo& d) {
    cp(s.m_FilePath, d.m_FilePath);
    cp(s.m_RelatedTargets, d.m_RelatedTargets);
    cp(s.m_FileVersion, d.m_FileVersion);
    cp(s.m_ShortName, d.m_ShortName);
}
RECORD_EXPORTS(DbFileInfo)

void rel(DeviceInfo& r) {
    rel(r.m_Address);
    rel(r.m_VciPort);
    rel(r.m_VciPortUdp);
    rel(r.m_SdaVersion);
    rel(r.m_PduApiVersion);
    rel(r.m_ServerUpTime);
    rel(r.m_RegistrationTime);
    rel(r.m_SerialNumber);
    rel(r.m_HardwareId);
    rel(r.m_Capabilities);
    rel(r.m_CosVersion);
    rel(r.m_SdaServerPorts);
    rel(r.m_FirmwareVersion);
    rel(r.m_VehicleIdentifications);
    rel(r.m_RegistrationTimeLocal);
    rel(r.m_EnableAutomaticSocketBridge);
    rel(r.m_RemoteConnectionCount);
    rel(r.m_StatusText);
    rel(r.m_VciConnectionStatus);
    rel(r.m_Name);
    rel(r.m_AccessPointId);
}
void cp(const DeviceInfo& s, DeviceInfo& d) {
    cp(s.m_Address, d.m_Address);
    cp(s.m_VciPort, d.m_VciPort);
    cp(s.m_VciPortUdp, d.m_VciPortUdp);
    cp(s.m_SdaVersion, d.m_SdaVersion);
    cp(s.m_PduApiVersion, d.m_PduApiVersion);
    cp(s.m_ServerUpTime, d.m_ServerUpTime);
    cp(s.m_RegistrationTime, d.m_RegistrationTime);
    cp(s.m_SerialNumber, d.m_SerialNumber);
    cp(s.m_HardwareId, d.m_HardwareId);
    cp(s.m_Capabilities, d.m_Capabilities);
    cp(s.m_CosVersion, d.m_CosVersion);
    cp(s.m_SdaServerPorts, d.m_SdaServerPorts);
    cp(s.m_FirmwareVersion, d.m_FirmwareVersion);
    cp(s.m_VehicleIdentifications, d.m_VehicleIdentifications);
    cp(s.m_RegistrationTimeLocal, d.m_RegistrationTimeLocal);
    cp(s.m_EnableAutomaticSocketBridge, d.m_EnableAutomaticSocketBridge);
    cp(s.m_RemoteConnectionCount, d.m_RemoteConnectionCount);
    cp(s.m_StatusText, d.m_StatusText);
    cp(s.m_VciConnectionStatus, d.m_VciConnectionStatus);
    cp(s.m_Name, d.m_Name);
    cp(s.m_AccessPointId, d.m_AccessPointId);
}
RECORD_EXPORTS(DeviceInfo)

void rel(DirectoryCopyConfig& r) {
    rel(r.m_SrcDirectories);
    rel(r.m_TargetDirectory);
    rel(r.m_overwrite);
    rel(r.m_isSrcRemote);
    rel(r.m_isTargetRemote);
    rel(r.m_cancelOnFirstError);
    rel(r.m_recursive);
}
void cp(const DirectoryCopyConfig& s, DirectoryCopyConfig& d) {
    cp(s.m_SrcDirectories, d.m_SrcDirectories);
    cp(s.m_TargetDirectory, d.m_TargetDirectory);
    cp(s.m_overwrite, d.m_overwrite);
    cp(s.m_isSrcRemote, d.m_isSrcRemote);
    cp(s.m_isTargetRemote, d.m_isTargetRemote);
    cp(s.m_cancelOnFirstError, d.m_cancelOnFirstError);
    cp(s.m_recursive, d.m_recursive);
}
RECORD_EXPORTS(DirectoryCopyConfig)

void rel(DirectoryCopyResult& r) {
    rel(r.m_ExecutionState);
    rel(r.m_Name);
    rel(r.m_Error);
    rel(r.m_FileSystemElement);
}
void cp(const DirectoryCopyResult& s, DirectoryCopyResult& d) {
    cp(s.m_ExecutionState, d.m_ExecutionState);
    cp(s.m_Name, d.m_Name);
    cp(s.m_Error, d.m_Error);
    cp(s.m_FileSystemElement, d.m_FileSystemElement);
}
RECORD_EXPORTS(DirectoryCopyResult)

void rel(DirectoryInfo& r) {
    rel(r.m_Name);
    rel(r.m_Error);
    rel(r.m_IsFile);
    rel(r.m_AccessRights);
    rel(r.m_Path);
    rel(r.m_Project);
    rel(r.m_Files);
    rel(r.m_Directories);
    rel(r.m_Initialized);
}
void cp(const DirectoryInfo& s, DirectoryInfo& d) {
    cp(s.m_Name, d.m_Name);
    cp(s.m_Error, d.m_Error);
    cp(s.m_IsFile, d.m_IsFile);
    cp(s.m_AccessRights, d.m_AccessRights);
    cp(s.m_Path, d.m_Path);
    cp(s.m_Project, d.m_Project);
    cp(s.m_Files, d.m_Files);
    cp(s.m_Directories, d.m_Directories);
    cp(s.m_Initialized, d.m_Initialized);
}
RECORD_EXPORTS(DirectoryInfo)

void rel(DirectoryMapping& r) {
    rel(r.m_Name);
    rel(r.m_Directory);
}
void cp(const DirectoryMapping& s, DirectoryMapping& d) {
    cp(s.m_Name, d.m_Name);
    cp(s.m_Directory, d.m_Directory);
}
RECORD_EXPORTS(DirectoryMapping)

void rel(DoIPInfo& r) {
    rel(r.m_SourceAddress);
    rel(r.m_TargetAddress);
    rel(r.m_ProtocolVersion);
    rel(r.m_PayloadType);
}
void cp(const DoIPInfo& s, DoIPInfo& d) {
    cp(s.m_SourceAddress, d.m_SourceAddress);
    cp(s.m_TargetAddress, d.m_TargetAddress);
    cp(s.m_ProtocolVersion, d.m_ProtocolVersion);
    cp(s.m_PayloadType, d.m_PayloadType);
}
RECORD_EXPORTS(DoIPInfo)

void rel(DoIPItem& r) {
    rel(r.m_DestIp);
    rel(r.m_SourcePort);
    rel(r.m_SourceIp);
    rel(r.m_DestPort);
    rel(r.m_IpVersion);
    rel(r.m_Type);
    rel(r.m_DoIPInfo);
    rel(r.m_TcpInfo);
    rel(r.m_DataLength);
}
void cp(const DoIPItem& s, DoIPItem& d) {
    cp(s.m_DestIp, d.m_DestIp);
    cp(s.m_SourcePort, d.m_SourcePort);
    cp(s.m_SourceIp, d.m_SourceIp);
    cp(s.m_DestPort, d.m_DestPort);
    cp(s.m_IpVersion, d.m_IpVersion);
    cp(s.m_Type, d.m_Type);
    cp(s.m_DoIPInfo, d.m_DoIPInfo);
    cp(s.m_TcpInfo, d.m_TcpInfo);
    cp(s.m_DataLength, d.m_DataLength);
}
RECORD_EXPORTS(DoIPItem)

void rel(DoIPModule& r) {
    rel(r.m_MasterModule);
    rel(r.m_DoIPNodes);
}
void cp(const DoIPModule& s, DoIPModule& d) {
    cp(s.m_MasterModule, d.m_MasterModule);
    cp(s.m_DoIPNodes, d.m_DoIPNodes);
}
RECORD_EXPORTS(DoIPModule)

void rel(DoIPNode& r) {
    rel(r.m_LogicalAddress);
    rel(r.m_IpAddress);
    rel(r.m_Vin);
    rel(r.m_EntityId);
    rel(r.m_GroupId);
}
void cp(const DoIPNode& s, DoIPNode& d) {
    cp(s.m_LogicalAddress, d.m_LogicalAddress);
    cp(s.m_IpAddress, d.m_IpAddress);
    cp(s.m_Vin, d.m_Vin);
    cp(s.m_EntityId, d.m_EntityId);
    cp(s.m_GroupId, d.m_GroupId);
}
RECORD_EXPORTS(DoIPNode)

void rel(DoIPParameter& r) {
    rel(r.m_PreselectionMode);
    rel(r.m_CombinationMode);
    rel(r.m_PreselectionValue);
    rel(r.m_VehicleDiscoveryTime);
    rel(r.m_IPAddresses);
}
void cp(const DoIPParameter& s, DoIPParameter& d) {
    cp(s.m_PreselectionMode, d.m_PreselectionMode);
    cp(s.m_CombinationMode, d.m_CombinationMode);
    cp(s.m_PreselectionValue, d.m_PreselectionValue);
    cp(s.m_VehicleDiscoveryTime, d.m_VehicleDiscoveryTime);
    cp(s.m_IPAddresses, d.m_IPAddresses);
}
RECORD_EXPORTS(DoIPParameter)

void rel(DtcReadConfig& r) {
    rel(r.m_DtcStatusBits);
    rel(r.m_MirrorMemory);
    rel(r.m_EnvData);
    rel(r.m_ReadSnapshotData);
}
void cp(const DtcReadConfig& s, DtcReadConfig& d) {
    cp(s.m_DtcStatusBits, d.m_DtcStatusBits);
    cp(s.m_MirrorMemory, d.m_MirrorMemory);
    cp(s.m_EnvData, d.m_EnvData);
    cp(s.m_ReadSnapshotData, d.m_ReadSnapshotData);
}
RECORD_EXPORTS(DtcReadConfig)

void rel(DtcResult& r) {
    rel(r.m_DtcNumber);
    rel(r.m_DisplayName);
    rel(r.m_Text);
    rel(r.m_Status);
    rel(r.m_StatusText);
    rel(r.m_TestComplete);
    rel(r.m_EnvironmentValues);
    rel(r.m_SnapshotValues);
    rel(r.m_SpecialDataGroups);
    rel(r.m_Level);
}
void cp(const DtcResult& s, DtcResult& d) {
    cp(s.m_DtcNumber, d.m_DtcNumber);
    cp(s.m_DisplayName, d.m_DisplayName);
    cp(s.m_Text, d.m_Text);
    cp(s.m_Status, d.m_Status);
    cp(s.m_StatusText, d.m_StatusText);
    cp(s.m_TestComplete, d.m_TestComplete);
    cp(s.m_EnvironmentValues, d.m_EnvironmentValues);
    cp(s.m_SnapshotValues, d.m_SnapshotValues);
    cp(s.m_SpecialDataGroups, d.m_SpecialDataGroups);
    cp(s.m_Level, d.m_Level);
}
RECORD_EXPORTS(DtcResult)

void rel(DtsConfig& r) {
    rel(r.m_ClientCallTrace);
    rel(r.m_PduApiTrace);
    rel(r.m_PduApiTraceMergeMode);
    rel(r.m_DebugTraceLevel);
    rel(r.m_DebugTraceMergeMode);
    rel(r.m_JavaJobTrace);
    rel(r.m_TcpLogging);
    rel(r.m_TraceFileConfig);
    rel(r.m_ProjectPath);
    rel(r.m_SystemTracePath);
    rel(r.m_CurrentTracePath);
    rel(r.m_JvmLocation);
    rel(r.m_JavaCompilerLocation);
    rel(r.m_LoggingAddress);
    rel(r.m_VehicleReportPath);
}
void cp(const DtsConfig& s, DtsConfig& d) {
    cp(s.m_ClientCallTrace, d.m_ClientCallTrace);
    cp(s.m_PduApiTrace, d.m_PduApiTrace);
    cp(s.m_PduApiTraceMergeMode, d.m_PduApiTraceMergeMode);
    cp(s.m_DebugTraceLevel, d.m_DebugTraceLevel);
    cp(s.m_DebugTraceMergeMode, d.m_DebugTraceMergeMode);
    cp(s.m_JavaJobTrace, d.m_JavaJobTrace);
    cp(s.m_TcpLogging, d.m_TcpLogging);
    cp(s.m_TraceFileConfig, d.m_TraceFileConfig);
    cp(s.m_ProjectPath, d.m_ProjectPath);
    cp(s.m_SystemTracePath, d.m_SystemTracePath);
    cp(s.m_CurrentTracePath, d.m_CurrentTracePath);
    cp(s.m_JvmLocation, d.m_JvmLocation);
    cp(s.m_JavaCompilerLocation, d.m_JavaCompilerLocation);
    cp(s.m_LoggingAddress, d.m_LoggingAddress);
    cp(s.m_VehicleReportPath, d.m_VehicleReportPath);
}
RECORD_EXPORTS(DtsConfig)

void rel(EcuConfigurationConfig& r) {
    rel(r.m_Target);
    rel(r.m_Variant);
    rel(r.m_FilePath);
    rel(r.m_Records);
    rel(r.m_Filter);
    rel(r.m_Mode);
    rel(r.m_Direction);
    rel(r.m_InfoType);
    rel(r.m_Sorting);
    rel(r.m_IsStructured);
}
void cp(const EcuConfigurationConfig& s, EcuConfigurationConfig& d) {
    cp(s.m_Target, d.m_Target);
    cp(s.m_Variant, d.m_Variant);
    cp(s.m_FilePath, d.m_FilePath);
    cp(s.m_Records, d.m_Records);
    cp(s.m_Filter, d.m_Filter);
    cp(s.m_Mode, d.m_Mode);
    cp(s.m_Direction, d.m_Direction);
    cp(s.m_InfoType, d.m_InfoType);
    cp(s.m_Sorting, d.m_Sorting);
    cp(s.m_IsStructured, d.m_IsStructured);
}
RECORD_EXPORTS(EcuConfigurationConfig)

void rel(EcuLogicalLink& r) {
    rel(r.m_Name);
    rel(r.m_LocationAccessKey);
}
void cp(const EcuLogicalLink& s, EcuLogicalLink& d) {
    cp(s.m_Name, d.m_Name);
    cp(s.m_LocationAccessKey, d.m_LocationAccessKey);
}
RECORD_EXPORTS(EcuLogicalLink)

void rel(EcuOrder& r) {
    rel(r.m_groups);
    rel(r.m_Criteria);
}
void cp(const EcuOrder& s, EcuOrder& d) {
    cp(s.m_groups, d.m_groups);
    cp(s.m_Criteria, d.m_Criteria);
}
RECORD_EXPORTS(EcuOrder)

void rel(EcuOrderItem& r) {
    rel(r.m_Name);
    rel(r.m_Type);
    rel(r.m_LogicalLinks);
    rel(r.m_TargetId);
    rel(r.m_Items);
    rel(r.m_Mode);
    rel(r.m_ParallelLimit);
    rel(r.m_IsLin);
}
void cp(const EcuOrderItem& s, EcuOrderItem& d) {
    cp(s.m_Name, d.m_Name);
    cp(s.m_Type, d.m_Type);
    cp(s.m_LogicalLinks, d.m_LogicalLinks);
    cp(s.m_TargetId, d.m_TargetId);
    cp(s.m_Items, d.m_Items);
    cp(s.m_Mode, d.m_Mode);
    cp(s.m_ParallelLimit, d.m_ParallelLimit);
    cp(s.m_IsLin, d.m_IsLin);
}
RECORD_EXPORTS(EcuOrderItem)

void rel(EventReport& r) {
    rel(r.m_Events);
}
void cp(const EventReport& s, EventReport& d) {
    cp(s.m_Events, d.m_Events);
}
RECORD_EXPORTS(EventReport)

void rel(ExecuteSequenceConfig& r) {
    rel(r.m_inputs);
    rel(r.m_CycleTime);
    rel(r.m_IsCyclic);
}
void cp(const ExecuteSequenceConfig& s, ExecuteSequenceConfig& d) {
    cp(s.m_inputs, d.m_inputs);
    cp(s.m_CycleTime, d.m_CycleTime);
    cp(s.m_IsCyclic, d.m_IsCyclic);
}
RECORD_EXPORTS(ExecuteSequenceConfig)

void rel(ExecuteSequenceInput& r) {
    rel(r.m_target);
    rel(r.m_services);
}
void cp(const ExecuteSequenceInput& s, ExecuteSequenceInput& d) {
    cp(s.m_target, d.m_target);
    cp(s.m_services, d.m_services);
}
RECORD_EXPORTS(ExecuteSequenceInput)

void rel(FileCopyConfig& r) {
    rel(r.m_SrcFiles);
    rel(r.m_TargetDirectory);
    rel(r.m_overwrite);
    rel(r.m_isSrcRemote);
    rel(r.m_isTargetRemote);
    rel(r.m_cancelOnFirstError);
    rel(r.m_checksum);
}
void cp(const FileCopyConfig& s, FileCopyConfig& d) {
    cp(s.m_SrcFiles, d.m_SrcFiles);
    cp(s.m_TargetDirectory, d.m_TargetDirectory);
    cp(s.m_overwrite, d.m_overwrite);
    cp(s.m_isSrcRemote, d.m_isSrcRemote);
    cp(s.m_isTargetRemote, d.m_isTargetRemote);
    cp(s.m_cancelOnFirstError, d.m_cancelOnFirstError);
    cp(s.m_checksum, d.m_checksum);
}
RECORD_EXPORTS(FileCopyConfig)

void rel(FileCopyResult& r) {
    rel(r.m_ExecutionState);
    rel(r.m_FileName);
    rel(r.m_Error);
    rel(r.m_FileInfo);
    rel(r.m_Progress);
}
void cp(const FileCopyResult& s, FileCopyResult& d) {
    cp(s.m_ExecutionState, d.m_ExecutionState);
    cp(s.m_FileName, d.m_FileName);
    cp(s.m_Error, d.m_Error);
    cp(s.m_FileInfo, d.m_FileInfo);
    cp(s.m_Progress, d.m_Progress);
}
RECORD_EXPORTS(FileCopyResult)

void rel(FileFilter& r) {
    rel(r.m_Mask);
    rel(r.m_Pass);
    rel(r.m_Recursive);
}
void cp(const FileFilter& s, FileFilter& d) {
    cp(s.m_Mask, d.m_Mask);
    cp(s.m_Pass, d.m_Pass);
    cp(s.m_Recursive, d.m_Recursive);
}
RECORD_EXPORTS(FileFilter)

void rel(FileInfo& r) {
    rel(r.m_Name);
    rel(r.m_Error);
    rel(r.m_IsFile);
    rel(r.m_AccessRights);
    rel(r.m_Path);
    rel(r.m_Project);
    rel(r.m_Size);
    rel(r.m_Timestamp);
}
void cp(const FileInfo& s, FileInfo& d) {
    cp(s.m_Name, d.m_Name);
    cp(s.m_Error, d.m_Error);
    cp(s.m_IsFile, d.m_IsFile);
    cp(s.m_AccessRights, d.m_AccessRights);
    cp(s.m_Path, d.m_Path);
    cp(s.m_Project, d.m_Project);
    cp(s.m_Size, d.m_Size);
    cp(s.m_Timestamp, d.m_Timestamp);
}
RECORD_EXPORTS(FileInfo)

void rel(FileReferenceResult& r) {
    rel(r.m_References);
    rel(r.m_Error);
}
void cp(const FileReferenceResult& s, FileReferenceResult& d) {
    cp(s.m_References, d.m_References);
    cp(s.m_Error, d.m_Error);
}
RECORD_EXPORTS(FileReferenceResult)

void rel(FileSystemElement& r) {
    rel(r.m_Name);
    rel(r.m_Error);
    rel(r.m_IsFile);
    rel(r.m_AccessRights);
    rel(r.m_Path);
    rel(r.m_Project);
}
void cp(const FileSystemElement& s, FileSystemElement& d) {
    cp(s.m_Name, d.m_Name);
    cp(s.m_Error, d.m_Error);
    cp(s.m_IsFile, d.m_IsFile);
    cp(s.m_AccessRights, d.m_AccessRights);
    cp(s.m_Path, d.m_Path);
    cp(s.m_Project, d.m_Project);
}
RECORD_EXPORTS(FileSystemElement)

void rel(FlashDataBlockConfig& r) {
    rel(r.m_Name);
    rel(r.m_ActiveFileName);
}
void cp(const FlashDataBlockConfig& s, FlashDataBlockConfig& d) {
    cp(s.m_Name, d.m_Name);
    cp(s.m_ActiveFileName, d.m_ActiveFileName);
}
RECORD_EXPORTS(FlashDataBlockConfig)

void rel(FlashDataBlockInfo& r) {
    rel(r.m_Name);
    rel(r.m_DisplayName);
    rel(r.m_Description);
    rel(r.m_DisplayNameId);
    rel(r.m_Type);
    rel(r.m_NamePattern);
    rel(r.m_DataFormat);
    rel(r.m_Segments);
    rel(r.m_LateBound);
    rel(r.m_MatchingFiles);
    rel(r.m_ActiveFileName);
    rel(r.m_Error);
}
void cp(const FlashDataBlockInfo& s, FlashDataBlockInfo& d) {
    cp(s.m_Name, d.m_Name);
    cp(s.m_DisplayName, d.m_DisplayName);
    cp(s.m_Description, d.m_Description);
    cp(s.m_DisplayNameId, d.m_DisplayNameId);
    cp(s.m_Type, d.m_Type);
    cp(s.m_NamePattern, d.m_NamePattern);
    cp(s.m_DataFormat, d.m_DataFormat);
    cp(s.m_Segments, d.m_Segments);
    cp(s.m_LateBound, d.m_LateBound);
    cp(s.m_MatchingFiles, d.m_MatchingFiles);
    cp(s.m_ActiveFileName, d.m_ActiveFileName);
    cp(s.m_Error, d.m_Error);
}
RECORD_EXPORTS(FlashDataBlockInfo)

void rel(FlashResult& r) {
    rel(r.m_Error);
    rel(r.m_Target);
    rel(r.m_Progress);
    rel(r.m_Started);
    rel(r.m_Session);
    rel(r.m_Finished);
    rel(r.m_Time);
    rel(r.m_Infos);
    rel(r.m_Class);
    rel(r.m_Priority);
}
void cp(const FlashResult& s, FlashResult& d) {
    cp(s.m_Error, d.m_Error);
    cp(s.m_Target, d.m_Target);
    cp(s.m_Progress, d.m_Progress);
    cp(s.m_Started, d.m_Started);
    cp(s.m_Session, d.m_Session);
    cp(s.m_Finished, d.m_Finished);
    cp(s.m_Time, d.m_Time);
    cp(s.m_Infos, d.m_Infos);
    cp(s.m_Class, d.m_Class);
    cp(s.m_Priority, d.m_Priority);
}
RECORD_EXPORTS(FlashResult)

void rel(FlashSegmentInfo& r) {
    rel(r.m_Name);
    rel(r.m_DisplayName);
    rel(r.m_Description);
    rel(r.m_DisplayNameId);
    rel(r.m_Size);
    rel(r.m_StartAddress);
    rel(r.m_Error);
}
void cp(const FlashSegmentInfo& s, FlashSegmentInfo& d) {
    cp(s.m_Name, d.m_Name);
    cp(s.m_DisplayName, d.m_DisplayName);
    cp(s.m_Description, d.m_Description);
    cp(s.m_DisplayNameId, d.m_DisplayNameId);
    cp(s.m_Size, d.m_Size);
    cp(s.m_StartAddress, d.m_StartAddress);
    cp(s.m_Error, d.m_Error);
}
RECORD_EXPORTS(FlashSegmentInfo)

void rel(FlashSessionConfig& r) {
    rel(r.m_Name);
    rel(r.m_DataBlocks);
}
void cp(const FlashSessionConfig& s, FlashSessionConfig& d) {
    cp(s.m_Name, d.m_Name);
    cp(s.m_DataBlocks, d.m_DataBlocks);
}
RECORD_EXPORTS(FlashSessionConfig)

void rel(FlashSessionInfo& r) {
    rel(r.m_Name);
    rel(r.m_DisplayName);
    rel(r.m_Description);
    rel(r.m_DisplayNameId);
    rel(r.m_Key);
    rel(r.m_JobName);
    rel(r.m_DatabaseFileName);
    rel(r.m_Target);
    rel(r.m_DataBlocks);
    rel(r.m_Priority);
    rel(r.m_Size);
    rel(r.m_Error);
    rel(r.m_Classes);
    rel(r.m_Temporary);
}
void cp(const FlashSessionInfo& s, FlashSessionInfo& d) {
    cp(s.m_Name, d.m_Name);
    cp(s.m_DisplayName, d.m_DisplayName);
    cp(s.m_Description, d.m_Description);
    cp(s.m_DisplayNameId, d.m_DisplayNameId);
    cp(s.m_Key, d.m_Key);
    cp(s.m_JobName, d.m_JobName);
    cp(s.m_DatabaseFileName, d.m_DatabaseFileName);
    cp(s.m_Target, d.m_Target);
    cp(s.m_DataBlocks, d.m_DataBlocks);
    cp(s.m_Priority, d.m_Priority);
    cp(s.m_Size, d.m_Size);
    cp(s.m_Error, d.m_Error);
    cp(s.m_Classes, d.m_Classes);
    cp(s.m_Temporary, d.m_Temporary);
}
RECORD_EXPORTS(FlashSessionInfo)

void rel(FlashSessionsClassInfo& r) {
    rel(r.m_Name);
    rel(r.m_DisplayName);
    rel(r.m_Description);
    rel(r.m_DisplayNameId);
    rel(r.m_Error);
}
void cp(const FlashSessionsClassInfo& s, FlashSessionsClassInfo& d) {
    cp(s.m_Name, d.m_Name);
    cp(s.m_DisplayName, d.m_DisplayName);
    cp(s.m_Description, d.m_Description);
    cp(s.m_DisplayNameId, d.m_DisplayNameId);
    cp(s.m_Error, d.m_Error);
}
RECORD_EXPORTS(FlashSessionsClassInfo)

void rel(GlobalProtocolParameter& r) {
    rel(static_cast<ParameterInfo&>(r));
    rel(r.m_Active);
    rel(r.m_Value);
}
void cp(const GlobalProtocolParameter& s, GlobalProtocolParameter& d) {
    cp(static_cast<const ParameterInfo&>(s), static_cast<ParameterInfo&>(d));
    cp(s.m_Active, d.m_Active);
    cp(s.m_Value, d.m_Value);
}
RECORD_EXPORTS(GlobalProtocolParameter)

void rel(GlobalProtocolParameterSet& r) {
    rel(r.m_Name);
    rel(r.m_DisplayName);
    rel(r.m_Description);
    rel(r.m_DisplayNameId);
    rel(r.m_GlobalProtocolParameters);
}
void cp(const GlobalProtocolParameterSet& s, GlobalProtocolParameterSet& d) {
    cp(s.m_Name, d.m_Name);
    cp(s.m_DisplayName, d.m_DisplayName);
    cp(s.m_Description, d.m_Description);
    cp(s.m_DisplayNameId, d.m_DisplayNameId);
    cp(s.m_GlobalProtocolParameters, d.m_GlobalProtocolParameters);
}
RECORD_EXPORTS(GlobalProtocolParameterSet)

void rel(IdentValuesResult& r) {
    rel(r.m_Variant);
    rel(r.m_ExecutionState);
    rel(r.m_Target);
    rel(r.m_Error);
    rel(r.m_IdentificationValues);
}
void cp(const IdentValuesResult& s, IdentValuesResult& d) {
    cp(s.m_Variant, d.m_Variant);
    cp(s.m_ExecutionState, d.m_ExecutionState);
    cp(s.m_Target, d.m_Target);
    cp(s.m_Error, d.m_Error);
    cp(s.m_IdentificationValues, d.m_IdentificationValues);
}
RECORD_EXPORTS(IdentValuesResult)

void rel(InterfaceConfiguration& r) {
    rel(r.m_InterfaceProvider);
}
void cp(const InterfaceConfiguration& s, InterfaceConfiguration& d) {
    cp(s.m_InterfaceProvider, d.m_InterfaceProvider);
}
RECORD_EXPORTS(InterfaceConfiguration)

void rel(InterfaceInformation& r) {
    rel(r.m_Type);
    rel(r.m_DefaultCable);
    rel(r.m_Cables);
    rel(r.m_BusSystemInterfaceType);
    rel(r.m_Version);
}
void cp(const InterfaceInformation& s, InterfaceInformation& d) {
    cp(s.m_Type, d.m_Type);
    cp(s.m_DefaultCable, d.m_DefaultCable);
    cp(s.m_Cables, d.m_Cables);
    cp(s.m_BusSystemInterfaceType, d.m_BusSystemInterfaceType);
    cp(s.m_Version, d.m_Version);
}
RECORD_EXPORTS(InterfaceInformation)

void rel(InterfaceProvider& r) {
    rel(r.m_Name);
    rel(r.m_DisplayName);
    rel(r.m_Description);
    rel(r.m_DisplayNameId);
    rel(r.m_Version);
    rel(r.m_Type);
    rel(r.m_LoadEnabled);
    rel(r.m_Modules);
}
void cp(const InterfaceProvider& s, InterfaceProvider& d) {
    cp(s.m_Name, d.m_Name);
    cp(s.m_DisplayName, d.m_DisplayName);
    cp(s.m_Description, d.m_Description);
    cp(s.m_DisplayNameId, d.m_DisplayNameId);
    cp(s.m_Version, d.m_Version);
    cp(s.m_Type, d.m_Type);
    cp(s.m_LoadEnabled, d.m_LoadEnabled);
    cp(s.m_Modules, d.m_Modules);
}
RECORD_EXPORTS(InterfaceProvider)

void rel(InterfaceProviderDyn& r) {
    rel(r.m_Name);
    rel(r.m_DisplayName);
    rel(r.m_Description);
    rel(r.m_DisplayNameId);
    rel(r.m_Version);
    rel(r.m_Type);
    rel(r.m_LoadEnabled);
}
void cp(const InterfaceProviderDyn& s, InterfaceProviderDyn& d) {
    cp(s.m_Name, d.m_Name);
    cp(s.m_DisplayName, d.m_DisplayName);
    cp(s.m_Description, d.m_Description);
    cp(s.m_DisplayNameId, d.m_DisplayNameId);
    cp(s.m_Version, d.m_Version);
    cp(s.m_Type, d.m_Type);
    cp(s.m_LoadEnabled, d.m_LoadEnabled);
}
RECORD_EXPORTS(InterfaceProviderDyn)

void rel(InterfaceResource& r) {
    rel(r.m_Protocol);
    rel(r.m_Bus);
}
void cp(const InterfaceResource& s, InterfaceResource& d) {
    cp(s.m_Protocol, d.m_Protocol);
    cp(s.m_Bus, d.m_Bus);
}
RECORD_EXPORTS(InterfaceResource)

void rel(LinkConfig& r) {
    rel(r.m_Name);
    rel(r.m_Target);
    rel(r.m_LinkInfo);
}
void cp(const LinkConfig& s, LinkConfig& d) {
    cp(s.m_Name, d.m_Name);
    cp(s.m_Target, d.m_Target);
    cp(s.m_LinkInfo, d.m_LinkInfo);
}
RECORD_EXPORTS(LinkConfig)

void rel(LinkInfo& r) {
    rel(r.m_Module);
    rel(r.m_Link);
}
void cp(const LinkInfo& s, LinkInfo& d) {
    cp(s.m_Module, d.m_Module);
    cp(s.m_Link, d.m_Link);
}
RECORD_EXPORTS(LinkInfo)

void rel(LoadDatabaseResult& r) {
    rel(r.m_Path);
    rel(r.m_Success);
    rel(r.m_Error);
}
void cp(const LoadDatabaseResult& s, LoadDatabaseResult& d) {
    cp(s.m_Path, d.m_Path);
    cp(s.m_Success, d.m_Success);
    cp(s.m_Error, d.m_Error);
}
RECORD_EXPORTS(LoadDatabaseResult)

void rel(LogInOutConfig& r) {
    rel(r.m_Password);
    rel(r.m_Username);
    rel(r.m_Type);
    rel(r.m_ServerUrl);
    rel(r.m_UseDefaultBrowser);
    rel(r.m_ClientId);
    rel(r.m_RedirectUrl);
}
void cp(const LogInOutConfig& s, LogInOutConfig& d) {
    cp(s.m_Password, d.m_Password);
    cp(s.m_Username, d.m_Username);
    cp(s.m_Type, d.m_Type);
    cp(s.m_ServerUrl, d.m_ServerUrl);
    cp(s.m_UseDefaultBrowser, d.m_UseDefaultBrowser);
    cp(s.m_ClientId, d.m_ClientId);
    cp(s.m_RedirectUrl, d.m_RedirectUrl);
}
RECORD_EXPORTS(LogInOutConfig)

void rel(MeasurementResult& r) {
    rel(r.m_Values);
    rel(r.m_Error);
    rel(r.m_Handle);
}
void cp(const MeasurementResult& s, MeasurementResult& d) {
    cp(s.m_Values, d.m_Values);
    cp(s.m_Error, d.m_Error);
    cp(s.m_Handle, d.m_Handle);
}
RECORD_EXPORTS(MeasurementResult)

void rel(MeasurementValueResult& r) {
    rel(r.m_Timestamp);
    rel(r.m_HardwareTimestamp);
    rel(r.m_MeasurementValue);
    rel(r.m_Target);
}
void cp(const MeasurementValueResult& s, MeasurementValueResult& d) {
    cp(s.m_Timestamp, d.m_Timestamp);
    cp(s.m_HardwareTimestamp, d.m_HardwareTimestamp);
    cp(s.m_MeasurementValue, d.m_MeasurementValue);
    cp(s.m_Target, d.m_Target);
}
RECORD_EXPORTS(MeasurementValueResult)

void rel(Module& r) {
    rel(r.m_Name);
    rel(r.m_DisplayName);
    rel(r.m_Description);
    rel(r.m_DisplayNameId);
    rel(r.m_ResourceAssignments);
    rel(r.m_Enabled);
    rel(r.m_Detected);
    rel(r.m_Licensed);
    rel(r.m_ResourceInfos);
    rel(r.m_Type);
    rel(r.m_Cable);
    rel(r.m_VendorModuleName);
}
void cp(const Module& s, Module& d) {
    cp(s.m_Name, d.m_Name);
    cp(s.m_DisplayName, d.m_DisplayName);
    cp(s.m_Description, d.m_Description);
    cp(s.m_DisplayNameId, d.m_DisplayNameId);
    cp(s.m_ResourceAssignments, d.m_ResourceAssignments);
    cp(s.m_Enabled, d.m_Enabled);
    cp(s.m_Detected, d.m_Detected);
    cp(s.m_Licensed, d.m_Licensed);
    cp(s.m_ResourceInfos, d.m_ResourceInfos);
    cp(s.m_Type, d.m_Type);
    cp(s.m_Cable, d.m_Cable);
    cp(s.m_VendorModuleName, d.m_VendorModuleName);
}
RECORD_EXPORTS(Module)

void rel(ModuleDyn& r) {
    rel(r.m_Name);
    rel(r.m_DisplayName);
    rel(r.m_Description);
    rel(r.m_DisplayNameId);
    rel(r.m_DoIPModule);
    rel(r.m_DoIPCapable);
    rel(r.m_Version);
    rel(r.m_Type);
    rel(r.m_SerialNumber);
    rel(r.m_VendorName);
    rel(r.m_VersionNumber);
    rel(r.m_ChildModules);
    rel(r.m_BrokerInfo);
    rel(r.m_Connected);
}
void cp(const ModuleDyn& s, ModuleDyn& d) {
    cp(s.m_Name, d.m_Name);
    cp(s.m_DisplayName, d.m_DisplayName);
    cp(s.m_Description, d.m_Description);
    cp(s.m_DisplayNameId, d.m_DisplayNameId);
    cp(s.m_DoIPModule, d.m_DoIPModule);
    cp(s.m_DoIPCapable, d.m_DoIPCapable);
    cp(s.m_Version, d.m_Version);
    cp(s.m_Type, d.m_Type);
    cp(s.m_SerialNumber, d.m_SerialNumber);
    cp(s.m_VendorName, d.m_VendorName);
    cp(s.m_VersionNumber, d.m_VersionNumber);
    cp(s.m_ChildModules, d.m_ChildModules);
    cp(s.m_BrokerInfo, d.m_BrokerInfo);
    cp(s.m_Connected, d.m_Connected);
}
RECORD_EXPORTS(ModuleDyn)

void rel(MonitoringItem& r) {
    rel(r.m_Data);
    rel(r.m_Timestamp);
    rel(r.m_Identifier);
    rel(r.m_Receive);
    rel(r.m_Error);
    rel(r.m_Extended);
    rel(r.m_DataLength);
    rel(r.m_Source);
    rel(r.m_Description);
    rel(r.m_Type);
    rel(r.m_DoIPItem);
}
void cp(const MonitoringItem& s, MonitoringItem& d) {
    cp(s.m_Data, d.m_Data);
    cp(s.m_Timestamp, d.m_Timestamp);
    cp(s.m_Identifier, d.m_Identifier);
    cp(s.m_Receive, d.m_Receive);
    cp(s.m_Error, d.m_Error);
    cp(s.m_Extended, d.m_Extended);
    cp(s.m_DataLength, d.m_DataLength);
    cp(s.m_Source, d.m_Source);
    cp(s.m_Description, d.m_Description);
    cp(s.m_Type, d.m_Type);
    cp(s.m_DoIPItem, d.m_DoIPItem);
}
RECORD_EXPORTS(MonitoringItem)

void rel(MvciServerError& r) {
    rel(r.m_ErrorCode);
    rel(r.m_ErrorText);
    rel(r.m_VendorCode);
    rel(r.m_VendorCodeText);
    rel(r.m_Source);
    rel(r.m_Line);
}
void cp(const MvciServerError& s, MvciServerError& d) {
    cp(s.m_ErrorCode, d.m_ErrorCode);
    cp(s.m_ErrorText, d.m_ErrorText);
    cp(s.m_VendorCode, d.m_VendorCode);
    cp(s.m_VendorCodeText, d.m_VendorCodeText);
    cp(s.m_Source, d.m_Source);
    cp(s.m_Line, d.m_Line);
}
RECORD_EXPORTS(MvciServerError)

void rel(NameValue& r) {
    rel(r.m_Name);
    rel(r.m_Value);
}
void cp(const NameValue& s, NameValue& d) {
    cp(s.m_Name, d.m_Name);
    cp(s.m_Value, d.m_Value);
}
RECORD_EXPORTS(NameValue)

void rel(NamedItem& r) {
    rel(r.m_Name);
    rel(r.m_DisplayName);
    rel(r.m_Description);
    rel(r.m_DisplayNameId);
}
void cp(const NamedItem& s, NamedItem& d) {
    cp(s.m_Name, d.m_Name);
    cp(s.m_DisplayName, d.m_DisplayName);
    cp(s.m_Description, d.m_Description);
    cp(s.m_DisplayNameId, d.m_DisplayNameId);
}
RECORD_EXPORTS(NamedItem)

void rel(NegativeResponse& r) {
    rel(r.m_Nrc);
    rel(r.m_NrcText);
    rel(r.m_Timestamp);
    rel(r.m_HardwareTimestamp);
    rel(r.m_Pdu);
}
void cp(const NegativeResponse& s, NegativeResponse& d) {
    cp(s.m_Nrc, d.m_Nrc);
    cp(s.m_NrcText, d.m_NrcText);
    cp(s.m_Timestamp, d.m_Timestamp);
    cp(s.m_HardwareTimestamp, d.m_HardwareTimestamp);
    cp(s.m_Pdu, d.m_Pdu);
}
RECORD_EXPORTS(NegativeResponse)

void rel(Oauth2Config& r) {
    rel(r.m_ServerUrl);
    rel(r.m_ClientId);
    rel(r.m_RedirectUrl);
    rel(r.m_UseDefaultBrowser);
}
void cp(const Oauth2Config& s, Oauth2Config& d) {
    cp(s.m_ServerUrl, d.m_ServerUrl);
    cp(s.m_ClientId, d.m_ClientId);
    cp(s.m_RedirectUrl, d.m_RedirectUrl);
    cp(s.m_UseDefaultBrowser, d.m_UseDefaultBrowser);
}
RECORD_EXPORTS(Oauth2Config)

void rel(ParameterInfo& r) {
    rel(r.m_Name);
    rel(r.m_DisplayName);
    rel(r.m_Description);
    rel(r.m_DisplayNameId);
    rel(r.m_Type);
    rel(r.m_Unit);
    rel(r.m_Parameters);
    rel(r.m_LowerLimit);
    rel(r.m_UpperLimit);
    rel(r.m_DefaultValue);
    rel(r.m_ValueList);
    rel(r.m_SupportsCoded);
    rel(r.m_CodedType);
    rel(r.m_Error);
    rel(r.m_Const);
    rel(r.m_MinLength);
    rel(r.m_MaxLength);
    rel(r.m_ByteLength);
    rel(r.m_BytePosition);
    rel(r.m_BitPosition);
    rel(r.m_BitLength);
    rel(r.m_McdType);
    rel(r.m_DecimalPlaces);
    rel(r.m_Radix);
    rel(r.m_PhysicalConstraint);
    rel(r.m_InternalConstraint);
    rel(r.m_Semantic);
    rel(r.m_Path);
    rel(r.m_SwitchKeyParam);
    rel(r.m_HasDefaultValue);
    rel(r.m_UnitDimension);
    rel(r.m_Service);
}
void cp(const ParameterInfo& s, ParameterInfo& d) {
    cp(s.m_Name, d.m_Name);
    cp(s.m_DisplayName, d.m_DisplayName);
    cp(s.m_Description, d.m_Description);
    cp(s.m_DisplayNameId, d.m_DisplayNameId);
    cp(s.m_Type, d.m_Type);
    cp(s.m_Unit, d.m_Unit);
    cp(s.m_Parameters, d.m_Parameters);
    cp(s.m_LowerLimit, d.m_LowerLimit);
    cp(s.m_UpperLimit, d.m_UpperLimit);
    cp(s.m_DefaultValue, d.m_DefaultValue);
    cp(s.m_ValueList, d.m_ValueList);
    cp(s.m_SupportsCoded, d.m_SupportsCoded);
    cp(s.m_CodedType, d.m_CodedType);
    cp(s.m_Error, d.m_Error);
    cp(s.m_Const, d.m_Const);
    cp(s.m_MinLength, d.m_MinLength);
    cp(s.m_MaxLength, d.m_MaxLength);
    cp(s.m_ByteLength, d.m_ByteLength);
    cp(s.m_BytePosition, d.m_BytePosition);
    cp(s.m_BitPosition, d.m_BitPosition);
    cp(s.m_BitLength, d.m_BitLength);
    cp(s.m_McdType, d.m_McdType);
    cp(s.m_DecimalPlaces, d.m_DecimalPlaces);
    cp(s.m_Radix, d.m_Radix);
    cp(s.m_PhysicalConstraint, d.m_PhysicalConstraint);
    cp(s.m_InternalConstraint, d.m_InternalConstraint);
    cp(s.m_Semantic, d.m_Semantic);
    cp(s.m_Path, d.m_Path);
    cp(s.m_SwitchKeyParam, d.m_SwitchKeyParam);
    cp(s.m_HasDefaultValue, d.m_HasDefaultValue);
    cp(s.m_UnitDimension, d.m_UnitDimension);
    cp(s.m_Service, d.m_Service);
}
RECORD_EXPORTS(ParameterInfo)

void rel(ParameterInfoConfig& r) {
    rel(r.m_Target);
    rel(r.m_Variant);
    rel(r.m_Type);
    rel(r.m_Path);
    rel(r.m_Key);
}
void cp(const ParameterInfoConfig& s, ParameterInfoConfig& d) {
    cp(s.m_Target, d.m_Target);
    cp(s.m_Variant, d.m_Variant);
    cp(s.m_Type, d.m_Type);
    cp(s.m_Path, d.m_Path);
    cp(s.m_Key, d.m_Key);
}
RECORD_EXPORTS(ParameterInfoConfig)

void rel(ParameterInput& r) {
    rel(r.m_Parameters);
    rel(r.m_Value);
    rel(r.m_Name);
}
void cp(const ParameterInput& s, ParameterInput& d) {
    cp(s.m_Parameters, d.m_Parameters);
    cp(s.m_Value, d.m_Value);
    cp(s.m_Name, d.m_Name);
}
RECORD_EXPORTS(ParameterInput)

void rel(ParameterResult& r) {
    rel(r.m_Name);
    rel(r.m_DisplayName);
    rel(r.m_Description);
    rel(r.m_DisplayNameId);
    rel(r.m_Value);
    rel(r.m_Unit);
    rel(r.m_Type);
    rel(r.m_Parameters);
    rel(r.m_Semantic);
    rel(r.m_Error);
    rel(r.m_CodedValue);
    rel(r.m_CodedType);
    rel(r.m_RawValue);
    rel(r.m_RangeInfo);
    rel(r.m_Radix);
    rel(r.m_McdType);
}
void cp(const ParameterResult& s, ParameterResult& d) {
    cp(s.m_Name, d.m_Name);
    cp(s.m_DisplayName, d.m_DisplayName);
    cp(s.m_Description, d.m_Description);
    cp(s.m_DisplayNameId, d.m_DisplayNameId);
    cp(s.m_Value, d.m_Value);
    cp(s.m_Unit, d.m_Unit);
    cp(s.m_Type, d.m_Type);
    cp(s.m_Parameters, d.m_Parameters);
    cp(s.m_Semantic, d.m_Semantic);
    cp(s.m_Error, d.m_Error);
    cp(s.m_CodedValue, d.m_CodedValue);
    cp(s.m_CodedType, d.m_CodedType);
    cp(s.m_RawValue, d.m_RawValue);
    cp(s.m_RangeInfo, d.m_RangeInfo);
    cp(s.m_Radix, d.m_Radix);
    cp(s.m_McdType, d.m_McdType);
}
RECORD_EXPORTS(ParameterResult)

void rel(PathCopyConfig& r) {
    rel(r.m_CopyConfigs);
    rel(r.m_IsSourceRemote);
    rel(r.m_IsTargetRemote);
    rel(r.m_CancelOnFirstError);
    rel(r.m_Checksum);
    rel(r.m_ChunkSize);
}
void cp(const PathCopyConfig& s, PathCopyConfig& d) {
    cp(s.m_CopyConfigs, d.m_CopyConfigs);
    cp(s.m_IsSourceRemote, d.m_IsSourceRemote);
    cp(s.m_IsTargetRemote, d.m_IsTargetRemote);
    cp(s.m_CancelOnFirstError, d.m_CancelOnFirstError);
    cp(s.m_Checksum, d.m_Checksum);
    cp(s.m_ChunkSize, d.m_ChunkSize);
}
RECORD_EXPORTS(PathCopyConfig)

void rel(PathCopyResult& r) {
    rel(r.m_ExecutionState);
    rel(r.m_Error);
    rel(r.m_Progress);
    rel(r.m_CopyConfig);
}
void cp(const PathCopyResult& s, PathCopyResult& d) {
    cp(s.m_ExecutionState, d.m_ExecutionState);
    cp(s.m_Error, d.m_Error);
    cp(s.m_Progress, d.m_Progress);
    cp(s.m_CopyConfig, d.m_CopyConfig);
}
RECORD_EXPORTS(PathCopyResult)

void rel(PduMonitoringItem& r) {
    rel(r.m_Type);
    rel(r.m_Message);
    rel(r.m_MvciError);
    rel(r.m_Timestamp);
    rel(r.m_Source);
    rel(r.m_Service);
    rel(r.m_AdditionalError);
}
void cp(const PduMonitoringItem& s, PduMonitoringItem& d) {
    cp(s.m_Type, d.m_Type);
    cp(s.m_Message, d.m_Message);
    cp(s.m_MvciError, d.m_MvciError);
    cp(s.m_Timestamp, d.m_Timestamp);
    cp(s.m_Source, d.m_Source);
    cp(s.m_Service, d.m_Service);
    cp(s.m_AdditionalError, d.m_AdditionalError);
}
RECORD_EXPORTS(PduMonitoringItem)

void rel(PhysicalLink& r) {
    rel(r.m_Name);
    rel(r.m_Type);
    rel(r.m_Id);
}
void cp(const PhysicalLink& s, PhysicalLink& d) {
    cp(s.m_Name, d.m_Name);
    cp(s.m_Type, d.m_Type);
    cp(s.m_Id, d.m_Id);
}
RECORD_EXPORTS(PhysicalLink)

void rel(PhysicalLinksOnModule& r) {
    rel(r.m_Module);
    rel(r.m_Links);
}
void cp(const PhysicalLinksOnModule& s, PhysicalLinksOnModule& d) {
    cp(s.m_Module, d.m_Module);
    cp(s.m_Links, d.m_Links);
}
RECORD_EXPORTS(PhysicalLinksOnModule)

void rel(ProjectConfig& r) {
    rel(r.m_Name);
    rel(r.m_DisplayName);
    rel(r.m_Description);
    rel(r.m_DisplayNameId);
    rel(r.m_ModelRange);
    rel(r.m_TargetFilters);
    rel(r.m_SessionInitMode);
    rel(r.m_Ecus);
    rel(r.m_ServiceFilters);
    rel(r.m_VehicleInformations);
    rel(r.m_Characteristic);
    rel(r.m_CharacteristicDisplayName);
    rel(r.m_SimFiles);
    rel(r.m_ActiveSimFile);
    rel(r.m_CanLinkTimeout);
    rel(r.m_CanLinkRepetition);
    rel(r.m_MeasurementValueInfoCaching);
    rel(r.m_HasEcuOrder);
    rel(r.m_WriteSimFile);
    rel(r.m_SimFileAppend);
}
void cp(const ProjectConfig& s, ProjectConfig& d) {
    cp(s.m_Name, d.m_Name);
    cp(s.m_DisplayName, d.m_DisplayName);
    cp(s.m_Description, d.m_Description);
    cp(s.m_DisplayNameId, d.m_DisplayNameId);
    cp(s.m_ModelRange, d.m_ModelRange);
    cp(s.m_TargetFilters, d.m_TargetFilters);
    cp(s.m_SessionInitMode, d.m_SessionInitMode);
    cp(s.m_Ecus, d.m_Ecus);
    cp(s.m_ServiceFilters, d.m_ServiceFilters);
    cp(s.m_VehicleInformations, d.m_VehicleInformations);
    cp(s.m_Characteristic, d.m_Characteristic);
    cp(s.m_CharacteristicDisplayName, d.m_CharacteristicDisplayName);
    cp(s.m_SimFiles, d.m_SimFiles);
    cp(s.m_ActiveSimFile, d.m_ActiveSimFile);
    cp(s.m_CanLinkTimeout, d.m_CanLinkTimeout);
    cp(s.m_CanLinkRepetition, d.m_CanLinkRepetition);
    cp(s.m_MeasurementValueInfoCaching, d.m_MeasurementValueInfoCaching);
    cp(s.m_HasEcuOrder, d.m_HasEcuOrder);
    cp(s.m_WriteSimFile, d.m_WriteSimFile);
    cp(s.m_SimFileAppend, d.m_SimFileAppend);
}
RECORD_EXPORTS(ProjectConfig)

void rel(ProjectDetails& r) {
    rel(r.m_ProjectName);
    rel(r.m_LocalDbFiles);
    rel(r.m_GlobalDbFiles);
    rel(r.m_DbType);
    rel(r.m_ModelRange);
    rel(r.m_Characteristic);
    rel(r.m_ExtraInfos);
}
void cp(const ProjectDetails& s, ProjectDetails& d) {
    cp(s.m_ProjectName, d.m_ProjectName);
    cp(s.m_LocalDbFiles, d.m_LocalDbFiles);
    cp(s.m_GlobalDbFiles, d.m_GlobalDbFiles);
    cp(s.m_DbType, d.m_DbType);
    cp(s.m_ModelRange, d.m_ModelRange);
    cp(s.m_Characteristic, d.m_Characteristic);
    cp(s.m_ExtraInfos, d.m_ExtraInfos);
}
RECORD_EXPORTS(ProjectDetails)

void rel(QuickTestResult& r) {
    rel(r.m_Target);
    rel(r.m_ExecutionState);
    rel(r.m_Errors);
    rel(r.m_LocationName);
    rel(r.m_EcuName);
    rel(r.m_LocationAccessKey);
    rel(r.m_CurrentDtcResult);
    rel(r.m_IdentValuesResult);
    rel(r.m_SupportedDtcResult);
    rel(r.m_CodingResult);
    rel(r.m_VariantIdentResult);
    rel(r.m_ClearAllDtcsResult);
    rel(r.m_UsedTime);
    rel(r.m_AdditionalServicesResult);
    rel(r.m_EcuRunState);
    rel(r.m_ExecutionTime);
    rel(r.m_VehicleData);
    rel(r.m_PreActionResults);
    rel(r.m_PostActionResults);
}
void cp(const QuickTestResult& s, QuickTestResult& d) {
    cp(s.m_Target, d.m_Target);
    cp(s.m_ExecutionState, d.m_ExecutionState);
    cp(s.m_Errors, d.m_Errors);
    cp(s.m_LocationName, d.m_LocationName);
    cp(s.m_EcuName, d.m_EcuName);
    cp(s.m_LocationAccessKey, d.m_LocationAccessKey);
    cp(s.m_CurrentDtcResult, d.m_CurrentDtcResult);
    cp(s.m_IdentValuesResult, d.m_IdentValuesResult);
    cp(s.m_SupportedDtcResult, d.m_SupportedDtcResult);
    cp(s.m_CodingResult, d.m_CodingResult);
    cp(s.m_VariantIdentResult, d.m_VariantIdentResult);
    cp(s.m_ClearAllDtcsResult, d.m_ClearAllDtcsResult);
    cp(s.m_UsedTime, d.m_UsedTime);
    cp(s.m_AdditionalServicesResult, d.m_AdditionalServicesResult);
    cp(s.m_EcuRunState, d.m_EcuRunState);
    cp(s.m_ExecutionTime, d.m_ExecutionTime);
    cp(s.m_VehicleData, d.m_VehicleData);
    cp(s.m_PreActionResults, d.m_PreActionResults);
    cp(s.m_PostActionResults, d.m_PostActionResults);
}
RECORD_EXPORTS(QuickTestResult)

void rel(QuicktestConfig& r) {
    rel(r.m_Mode);
    rel(r.m_DtcConfig);
    rel(r.m_Stage);
    rel(r.m_ParallelLimit);
    rel(r.m_IdentificationType);
}
void cp(const QuicktestConfig& s, QuicktestConfig& d) {
    cp(s.m_Mode, d.m_Mode);
    cp(s.m_DtcConfig, d.m_DtcConfig);
    cp(s.m_Stage, d.m_Stage);
    cp(s.m_ParallelLimit, d.m_ParallelLimit);
    cp(s.m_IdentificationType, d.m_IdentificationType);
}
RECORD_EXPORTS(QuicktestConfig)

void rel(ReadDataResult& r) {
    rel(r.m_Name);
    rel(r.m_ExecutionState);
    rel(r.m_Error);
    rel(r.m_Target);
    rel(r.m_Values);
}
void cp(const ReadDataResult& s, ReadDataResult& d) {
    cp(s.m_Name, d.m_Name);
    cp(s.m_ExecutionState, d.m_ExecutionState);
    cp(s.m_Error, d.m_Error);
    cp(s.m_Target, d.m_Target);
    cp(s.m_Values, d.m_Values);
}
RECORD_EXPORTS(ReadDataResult)

void rel(ReadDtcResult& r) {
    rel(r.m_Target);
    rel(r.m_DtcSupported);
    rel(r.m_ExecutionState);
    rel(r.m_Error);
    rel(r.m_CurrentDtcs);
}
void cp(const ReadDtcResult& s, ReadDtcResult& d) {
    cp(s.m_Target, d.m_Target);
    cp(s.m_DtcSupported, d.m_DtcSupported);
    cp(s.m_ExecutionState, d.m_ExecutionState);
    cp(s.m_Error, d.m_Error);
    cp(s.m_CurrentDtcs, d.m_CurrentDtcs);
}
RECORD_EXPORTS(ReadDtcResult)

void rel(ReadMeasurementResult& r) {
    rel(r.m_Values);
    rel(r.m_Error);
    rel(r.m_ExecutionState);
    rel(r.m_Path);
    rel(r.m_Target);
}
void cp(const ReadMeasurementResult& s, ReadMeasurementResult& d) {
    cp(s.m_Values, d.m_Values);
    cp(s.m_Error, d.m_Error);
    cp(s.m_ExecutionState, d.m_ExecutionState);
    cp(s.m_Path, d.m_Path);
    cp(s.m_Target, d.m_Target);
}
RECORD_EXPORTS(ReadMeasurementResult)

void rel(RegistrationConfig& r) {
    rel(r.m_Path);
    rel(r.m_CycleTime);
    rel(r.m_CollectCounter);
    rel(r.m_Target);
    rel(r.m_OnlyReportChanges);
}
void cp(const RegistrationConfig& s, RegistrationConfig& d) {
    cp(s.m_Path, d.m_Path);
    cp(s.m_CycleTime, d.m_CycleTime);
    cp(s.m_CollectCounter, d.m_CollectCounter);
    cp(s.m_Target, d.m_Target);
    cp(s.m_OnlyReportChanges, d.m_OnlyReportChanges);
}
RECORD_EXPORTS(RegistrationConfig)

void rel(RegistrationResult& r) {
    rel(r.m_Error);
    rel(r.m_Handle);
    rel(r.m_CycleTime);
    rel(r.m_Path);
    rel(r.m_Target);
}
void cp(const RegistrationResult& s, RegistrationResult& d) {
    cp(s.m_Error, d.m_Error);
    cp(s.m_Handle, d.m_Handle);
    cp(s.m_CycleTime, d.m_CycleTime);
    cp(s.m_Path, d.m_Path);
    cp(s.m_Target, d.m_Target);
}
RECORD_EXPORTS(RegistrationResult)

void rel(RequestResult& r) {
    rel(r.m_Error);
    rel(r.m_Pdu);
    rel(r.m_Timestamp);
    rel(r.m_HardwareTimestamp);
    rel(r.m_Parameters);
}
void cp(const RequestResult& s, RequestResult& d) {
    cp(s.m_Error, d.m_Error);
    cp(s.m_Pdu, d.m_Pdu);
    cp(s.m_Timestamp, d.m_Timestamp);
    cp(s.m_HardwareTimestamp, d.m_HardwareTimestamp);
    cp(s.m_Parameters, d.m_Parameters);
}
RECORD_EXPORTS(RequestResult)

void rel(ResourceAssignment& r) {
    rel(r.m_LinkType);
    rel(r.m_Resources);
    rel(r.m_Number);
    rel(r.m_DisplayName);
}
void cp(const ResourceAssignment& s, ResourceAssignment& d) {
    cp(s.m_LinkType, d.m_LinkType);
    cp(s.m_Resources, d.m_Resources);
    cp(s.m_Number, d.m_Number);
    cp(s.m_DisplayName, d.m_DisplayName);
}
RECORD_EXPORTS(ResourceAssignment)

void rel(ResourceInformation& r) {
    rel(r.m_LinkType);
    rel(r.m_DisplayName);
}
void cp(const ResourceInformation& s, ResourceInformation& d) {
    cp(s.m_LinkType, d.m_LinkType);
    cp(s.m_DisplayName, d.m_DisplayName);
}
RECORD_EXPORTS(ResourceInformation)

void rel(ResponseInfo& r) {
    rel(r.m_Name);
    rel(r.m_DisplayName);
    rel(r.m_Description);
    rel(r.m_DisplayNameId);
    rel(r.m_Type);
    rel(r.m_Parameters);
}
void cp(const ResponseInfo& s, ResponseInfo& d) {
    cp(s.m_Name, d.m_Name);
    cp(s.m_DisplayName, d.m_DisplayName);
    cp(s.m_Description, d.m_Description);
    cp(s.m_DisplayNameId, d.m_DisplayNameId);
    cp(s.m_Type, d.m_Type);
    cp(s.m_Parameters, d.m_Parameters);
}
RECORD_EXPORTS(ResponseInfo)

void rel(ResponseResult& r) {
    rel(r.m_Name);
    rel(r.m_DisplayName);
    rel(r.m_Description);
    rel(r.m_DisplayNameId);
    rel(r.m_Acknowledged);
    rel(r.m_Error);
    rel(r.m_Pdu);
    rel(r.m_Timestamp);
    rel(r.m_HardwareTimestamp);
    rel(r.m_Parameters);
    rel(r.m_AccessKey);
}
void cp(const ResponseResult& s, ResponseResult& d) {
    cp(s.m_Name, d.m_Name);
    cp(s.m_DisplayName, d.m_DisplayName);
    cp(s.m_Description, d.m_Description);
    cp(s.m_DisplayNameId, d.m_DisplayNameId);
    cp(s.m_Acknowledged, d.m_Acknowledged);
    cp(s.m_Error, d.m_Error);
    cp(s.m_Pdu, d.m_Pdu);
    cp(s.m_Timestamp, d.m_Timestamp);
    cp(s.m_HardwareTimestamp, d.m_HardwareTimestamp);
    cp(s.m_Parameters, d.m_Parameters);
    cp(s.m_AccessKey, d.m_AccessKey);
}
RECORD_EXPORTS(ResponseResult)

void rel(ScaleConstraintInfo& r) {
    rel(r.m_Name);
    rel(r.m_DisplayName);
    rel(r.m_Description);
    rel(r.m_DisplayNameId);
    rel(r.m_LowerLimit);
    rel(r.m_UpperLimit);
    rel(r.m_IsComputed);
    rel(r.m_RangeInfo);
}
void cp(const ScaleConstraintInfo& s, ScaleConstraintInfo& d) {
    cp(s.m_Name, d.m_Name);
    cp(s.m_DisplayName, d.m_DisplayName);
    cp(s.m_Description, d.m_Description);
    cp(s.m_DisplayNameId, d.m_DisplayNameId);
    cp(s.m_LowerLimit, d.m_LowerLimit);
    cp(s.m_UpperLimit, d.m_UpperLimit);
    cp(s.m_IsComputed, d.m_IsComputed);
    cp(s.m_RangeInfo, d.m_RangeInfo);
}
RECORD_EXPORTS(ScaleConstraintInfo)

void rel(ScanInterfaceResult& r) {
    rel(r.m_Module);
    rel(r.m_Error);
}
void cp(const ScanInterfaceResult& s, ScanInterfaceResult& d) {
    cp(s.m_Module, d.m_Module);
    cp(s.m_Error, d.m_Error);
}
RECORD_EXPORTS(ScanInterfaceResult)

void rel(SdaError& r) {
    rel(r.m_Message);
    rel(r.m_Source);
    rel(r.m_Code);
    rel(r.m_Line);
    rel(r.m_MVCIServerError);
    rel(r.m_NegativeResponse);
    rel(r.m_AdditionalInformation);
}
void cp(const SdaError& s, SdaError& d) {
    cp(s.m_Message, d.m_Message);
    cp(s.m_Source, d.m_Source);
    cp(s.m_Code, d.m_Code);
    cp(s.m_Line, d.m_Line);
    cp(s.m_MVCIServerError, d.m_MVCIServerError);
    cp(s.m_NegativeResponse, d.m_NegativeResponse);
    cp(s.m_AdditionalInformation, d.m_AdditionalInformation);
}
RECORD_EXPORTS(SdaError)

void rel(SdaEvent& r) {
    rel(r.m_Type);
    rel(r.m_TargetState);
    rel(r.m_Error);
    rel(r.m_Value);
    rel(r.m_Variant);
    rel(r.m_Role);
}
void cp(const SdaEvent& s, SdaEvent& d) {
    cp(s.m_Type, d.m_Type);
    cp(s.m_TargetState, d.m_TargetState);
    cp(s.m_Error, d.m_Error);
    cp(s.m_Value, d.m_Value);
    cp(s.m_Variant, d.m_Variant);
    cp(s.m_Role, d.m_Role);
}
RECORD_EXPORTS(SdaEvent)

void rel(SdaStatus& r) {
    rel(r.m_Servers);
    rel(r.m_RestartRequested);
    rel(r.m_StopRequested);
    rel(r.m_CallingClientId);
    rel(r.m_StatusText);
}
void cp(const SdaStatus& s, SdaStatus& d) {
    cp(s.m_Servers, d.m_Servers);
    cp(s.m_RestartRequested, d.m_RestartRequested);
    cp(s.m_StopRequested, d.m_StopRequested);
    cp(s.m_CallingClientId, d.m_CallingClientId);
    cp(s.m_StatusText, d.m_StatusText);
}
RECORD_EXPORTS(SdaStatus)

void rel(ServerConfig& r) {
    rel(r.m_IpAddresses);
    rel(r.m_PortForwardingLocal);
    rel(r.m_PortForwardingRemote);
    rel(r.m_KeepAliveTimeout);
    rel(r.m_BrokerUrl);
    rel(r.m_PortForwardingAddress);
    rel(r.m_PreconfiguredBrokerAddress);
    rel(r.m_MaxTokenTime);
    rel(r.m_MaxTokenCount);
    rel(r.m_EnableAutomaticSocketBridge);
    rel(r.m_TokenHandlerConfiguration);
    rel(r.m_CheckToken);
}
void cp(const ServerConfig& s, ServerConfig& d) {
    cp(s.m_IpAddresses, d.m_IpAddresses);
    cp(s.m_PortForwardingLocal, d.m_PortForwardingLocal);
    cp(s.m_PortForwardingRemote, d.m_PortForwardingRemote);
    cp(s.m_KeepAliveTimeout, d.m_KeepAliveTimeout);
    cp(s.m_BrokerUrl, d.m_BrokerUrl);
    cp(s.m_PortForwardingAddress, d.m_PortForwardingAddress);
    cp(s.m_PreconfiguredBrokerAddress, d.m_PreconfiguredBrokerAddress);
    cp(s.m_MaxTokenTime, d.m_MaxTokenTime);
    cp(s.m_MaxTokenCount, d.m_MaxTokenCount);
    cp(s.m_EnableAutomaticSocketBridge, d.m_EnableAutomaticSocketBridge);
    cp(s.m_TokenHandlerConfiguration, d.m_TokenHandlerConfiguration);
    cp(s.m_CheckToken, d.m_CheckToken);
}
RECORD_EXPORTS(ServerConfig)

void rel(ServerHandler& r) {
}
void cp(const ServerHandler& s, ServerHandler& d) {
}
RECORD_EXPORTS(ServerHandler)

void rel(ServerInfo& r) {
    rel(r.m_Port);
    rel(r.m_ConnectedClients);
    rel(r.m_SocketBridges);
    rel(r.m_Address);
}
void cp(const ServerInfo& s, ServerInfo& d) {
    cp(s.m_Port, d.m_Port);
    cp(s.m_ConnectedClients, d.m_ConnectedClients);
    cp(s.m_SocketBridges, d.m_SocketBridges);
    cp(s.m_Address, d.m_Address);
}
RECORD_EXPORTS(ServerInfo)

void rel(ServerSettings& r) {
    rel(r.m_Restart);
    rel(r.m_ValueMonitorTimeout);
    rel(r.m_TraceMonitorTimeout);
    rel(r.m_ClientDisconnectTimeout);
}
void cp(const ServerSettings& s, ServerSettings& d) {
    cp(s.m_Restart, d.m_Restart);
    cp(s.m_ValueMonitorTimeout, d.m_ValueMonitorTimeout);
    cp(s.m_TraceMonitorTimeout, d.m_TraceMonitorTimeout);
    cp(s.m_ClientDisconnectTimeout, d.m_ClientDisconnectTimeout);
}
RECORD_EXPORTS(ServerSettings)

void rel(ServiceFilter& r) {
    rel(r.m_RegexString);
    rel(r.m_Stop);
}
void cp(const ServiceFilter& s, ServiceFilter& d) {
    cp(s.m_RegexString, d.m_RegexString);
    cp(s.m_Stop, d.m_Stop);
}
RECORD_EXPORTS(ServiceFilter)

void rel(ServiceInfo& r) {
    rel(r.m_Name);
    rel(r.m_DisplayName);
    rel(r.m_Description);
    rel(r.m_DisplayNameId);
    rel(r.m_SupportsPdu);
    rel(r.m_Responses);
    rel(r.m_Parameters);
    rel(r.m_Semantic);
    rel(r.m_FunctionalClasses);
    rel(r.m_Error);
    rel(r.m_TransmissionMode);
    rel(r.m_ServiceType);
    rel(r.m_ServiceID);
    rel(r.m_DataID);
    rel(r.m_DataIDLength);
}
void cp(const ServiceInfo& s, ServiceInfo& d) {
    cp(s.m_Name, d.m_Name);
    cp(s.m_DisplayName, d.m_DisplayName);
    cp(s.m_Description, d.m_Description);
    cp(s.m_DisplayNameId, d.m_DisplayNameId);
    cp(s.m_SupportsPdu, d.m_SupportsPdu);
    cp(s.m_Responses, d.m_Responses);
    cp(s.m_Parameters, d.m_Parameters);
    cp(s.m_Semantic, d.m_Semantic);
    cp(s.m_FunctionalClasses, d.m_FunctionalClasses);
    cp(s.m_Error, d.m_Error);
    cp(s.m_TransmissionMode, d.m_TransmissionMode);
    cp(s.m_ServiceType, d.m_ServiceType);
    cp(s.m_ServiceID, d.m_ServiceID);
    cp(s.m_DataID, d.m_DataID);
    cp(s.m_DataIDLength, d.m_DataIDLength);
}
RECORD_EXPORTS(ServiceInfo)

void rel(ServiceInput& r) {
    rel(r.m_Parameters);
    rel(r.m_Name);
    rel(r.m_Variant);
    rel(r.m_Pdu);
    rel(r.m_OtxWndHandle);
    rel(r.m_Offline);
}
void cp(const ServiceInput& s, ServiceInput& d) {
    cp(s.m_Parameters, d.m_Parameters);
    cp(s.m_Name, d.m_Name);
    cp(s.m_Variant, d.m_Variant);
    cp(s.m_Pdu, d.m_Pdu);
    cp(s.m_OtxWndHandle, d.m_OtxWndHandle);
    cp(s.m_Offline, d.m_Offline);
}
RECORD_EXPORTS(ServiceInput)

void rel(ServiceResult& r) {
    rel(r.m_Name);
    rel(r.m_DisplayName);
    rel(r.m_Description);
    rel(r.m_DisplayNameId);
    rel(r.m_Responses);
    rel(r.m_ExecutionState);
    rel(r.m_Error);
    rel(r.m_Request);
    rel(r.m_AdditionalServiceTag);
    rel(r.m_Target);
}
void cp(const ServiceResult& s, ServiceResult& d) {
    cp(s.m_Name, d.m_Name);
    cp(s.m_DisplayName, d.m_DisplayName);
    cp(s.m_Description, d.m_Description);
    cp(s.m_DisplayNameId, d.m_DisplayNameId);
    cp(s.m_Responses, d.m_Responses);
    cp(s.m_ExecutionState, d.m_ExecutionState);
    cp(s.m_Error, d.m_Error);
    cp(s.m_Request, d.m_Request);
    cp(s.m_AdditionalServiceTag, d.m_AdditionalServiceTag);
    cp(s.m_Target, d.m_Target);
}
RECORD_EXPORTS(ServiceResult)

void rel(SmartApiConfig& r) {
    rel(r.m_TraceEnabled);
    rel(r.m_MeasurementValueTimeout);
    rel(r.m_LoadOtx);
    rel(r.m_OtxGuiPort);
    rel(r.m_OtxLogLevel);
    rel(r.m_ServerConfig);
    rel(r.m_IntermediateReportTimeout);
    rel(r.m_CallbackTimeout);
    rel(r.m_ThreadPoolSize);
    rel(r.m_LogProcessStatus);
    rel(r.m_DefaultMaximumParallelLinks);
    rel(r.m_Oauth2Configurations);
    rel(r.m_DefaultProject);
    rel(r.m_DefaultVehicleInformation);
    rel(r.m_LogTimer);
}
void cp(const SmartApiConfig& s, SmartApiConfig& d) {
    cp(s.m_TraceEnabled, d.m_TraceEnabled);
    cp(s.m_MeasurementValueTimeout, d.m_MeasurementValueTimeout);
    cp(s.m_LoadOtx, d.m_LoadOtx);
    cp(s.m_OtxGuiPort, d.m_OtxGuiPort);
    cp(s.m_OtxLogLevel, d.m_OtxLogLevel);
    cp(s.m_ServerConfig, d.m_ServerConfig);
    cp(s.m_IntermediateReportTimeout, d.m_IntermediateReportTimeout);
    cp(s.m_CallbackTimeout, d.m_CallbackTimeout);
    cp(s.m_ThreadPoolSize, d.m_ThreadPoolSize);
    cp(s.m_LogProcessStatus, d.m_LogProcessStatus);
    cp(s.m_DefaultMaximumParallelLinks, d.m_DefaultMaximumParallelLinks);
    cp(s.m_Oauth2Configurations, d.m_Oauth2Configurations);
    cp(s.m_DefaultProject, d.m_DefaultProject);
    cp(s.m_DefaultVehicleInformation, d.m_DefaultVehicleInformation);
    cp(s.m_LogTimer, d.m_LogTimer);
}
RECORD_EXPORTS(SmartApiConfig)

void rel(SmartApiServerConfig& r) {
    rel(r.m_Users);
    rel(r.m_ServerWatchdogCycle);
    rel(r.m_ServerStartupScript);
    rel(r.m_ServerShutdownScript);
    rel(r.m_UserManagement);
    rel(r.m_ServerAddresses);
    rel(r.m_ServerF1Script);
    rel(r.m_ServerF2Script);
    rel(r.m_DirectoryMappings);
    rel(r.m_OtxGuiPort);
}
void cp(const SmartApiServerConfig& s, SmartApiServerConfig& d) {
    cp(s.m_Users, d.m_Users);
    cp(s.m_ServerWatchdogCycle, d.m_ServerWatchdogCycle);
    cp(s.m_ServerStartupScript, d.m_ServerStartupScript);
    cp(s.m_ServerShutdownScript, d.m_ServerShutdownScript);
    cp(s.m_UserManagement, d.m_UserManagement);
    cp(s.m_ServerAddresses, d.m_ServerAddresses);
    cp(s.m_ServerF1Script, d.m_ServerF1Script);
    cp(s.m_ServerF2Script, d.m_ServerF2Script);
    cp(s.m_DirectoryMappings, d.m_DirectoryMappings);
    cp(s.m_OtxGuiPort, d.m_OtxGuiPort);
}
RECORD_EXPORTS(SmartApiServerConfig)

void rel(SocketBridgeInfo& r) {
    rel(r.m_clientPort);
    rel(r.m_serverPort);
    rel(r.m_serverHandle);
}
void cp(const SocketBridgeInfo& s, SocketBridgeInfo& d) {
    cp(s.m_clientPort, d.m_clientPort);
    cp(s.m_serverPort, d.m_serverPort);
    cp(s.m_serverHandle, d.m_serverHandle);
}
RECORD_EXPORTS(SocketBridgeInfo)

void rel(SpecialData& r) {
    rel(r.m_name);
    rel(r.m_content);
    rel(r.m_textId);
    rel(r.m_description);
}
void cp(const SpecialData& s, SpecialData& d) {
    cp(s.m_name, d.m_name);
    cp(s.m_content, d.m_content);
    cp(s.m_textId, d.m_textId);
    cp(s.m_description, d.m_description);
}
RECORD_EXPORTS(SpecialData)

void rel(SpecialDataGroup& r) {
    rel(r.m_SpecialData);
}
void cp(const SpecialDataGroup& s, SpecialDataGroup& d) {
    cp(s.m_SpecialData, d.m_SpecialData);
}
RECORD_EXPORTS(SpecialDataGroup)

void rel(SupportedDtcResult& r) {
    rel(r.m_ExecutionState);
    rel(r.m_Error);
    rel(r.m_DtcInfos);
    rel(r.m_Target);
}
void cp(const SupportedDtcResult& s, SupportedDtcResult& d) {
    cp(s.m_ExecutionState, d.m_ExecutionState);
    cp(s.m_Error, d.m_Error);
    cp(s.m_DtcInfos, d.m_DtcInfos);
    cp(s.m_Target, d.m_Target);
}
RECORD_EXPORTS(SupportedDtcResult)

void rel(SystemInfo& r) {
    rel(r.m_CosVersion);
    rel(r.m_BuildNumber);
    rel(r.m_OperatingSystemVersion);
    rel(r.m_SerialNumber);
    rel(r.m_OtxVersion);
    rel(r.m_OperatingSystem);
    rel(r.m_Architecture);
    rel(r.m_DeviceType);
}
void cp(const SystemInfo& s, SystemInfo& d) {
    cp(s.m_CosVersion, d.m_CosVersion);
    cp(s.m_BuildNumber, d.m_BuildNumber);
    cp(s.m_OperatingSystemVersion, d.m_OperatingSystemVersion);
    cp(s.m_SerialNumber, d.m_SerialNumber);
    cp(s.m_OtxVersion, d.m_OtxVersion);
    cp(s.m_OperatingSystem, d.m_OperatingSystem);
    cp(s.m_Architecture, d.m_Architecture);
    cp(s.m_DeviceType, d.m_DeviceType);
}
RECORD_EXPORTS(SystemInfo)

void rel(SystemStatus& r) {
    rel(r.m_SentBytes);
    rel(r.m_ReceivedBytes);
    rel(r.m_SentBytesUncompressed);
    rel(r.m_ReceivedBytesUncompressed);
    rel(r.m_CallCount);
    rel(r.m_CpuLoad);
    rel(r.m_MemoryLoad);
    rel(r.m_ServerUpTime);
    rel(r.m_ServerTime);
}
void cp(const SystemStatus& s, SystemStatus& d) {
    cp(s.m_SentBytes, d.m_SentBytes);
    cp(s.m_ReceivedBytes, d.m_ReceivedBytes);
    cp(s.m_SentBytesUncompressed, d.m_SentBytesUncompressed);
    cp(s.m_ReceivedBytesUncompressed, d.m_ReceivedBytesUncompressed);
    cp(s.m_CallCount, d.m_CallCount);
    cp(s.m_CpuLoad, d.m_CpuLoad);
    cp(s.m_MemoryLoad, d.m_MemoryLoad);
    cp(s.m_ServerUpTime, d.m_ServerUpTime);
    cp(s.m_ServerTime, d.m_ServerTime);
}
RECORD_EXPORTS(SystemStatus)

void rel(Target& r) {
    rel(r.m_Name);
    rel(r.m_DisplayName);
    rel(r.m_Description);
    rel(r.m_DisplayNameId);
    rel(r.m_Type);
    rel(r.m_Variants);
    rel(r.m_Targets);
    rel(r.m_AccessKey);
    rel(r.m_LongName);
    rel(r.m_Role);
    rel(r.m_CurrentVariant);
    rel(r.m_LogicalAddress);
    rel(r.m_LastSeenVariant);
    rel(r.m_Temporary);
    rel(r.m_LinkInfo);
}
void cp(const Target& s, Target& d) {
    cp(s.m_Name, d.m_Name);
    cp(s.m_DisplayName, d.m_DisplayName);
    cp(s.m_Description, d.m_Description);
    cp(s.m_DisplayNameId, d.m_DisplayNameId);
    cp(s.m_Type, d.m_Type);
    cp(s.m_Variants, d.m_Variants);
    cp(s.m_Targets, d.m_Targets);
    cp(s.m_AccessKey, d.m_AccessKey);
    cp(s.m_LongName, d.m_LongName);
    cp(s.m_Role, d.m_Role);
    cp(s.m_CurrentVariant, d.m_CurrentVariant);
    cp(s.m_LogicalAddress, d.m_LogicalAddress);
    cp(s.m_LastSeenVariant, d.m_LastSeenVariant);
    cp(s.m_Temporary, d.m_Temporary);
    cp(s.m_LinkInfo, d.m_LinkInfo);
}
RECORD_EXPORTS(Target)

void rel(TargetConfig& r) {
    rel(r.m_PreselectedVariant);
    rel(r.m_Name);
    rel(r.m_SessionInitMode);
}
void cp(const TargetConfig& s, TargetConfig& d) {
    cp(s.m_PreselectedVariant, d.m_PreselectedVariant);
    cp(s.m_Name, d.m_Name);
    cp(s.m_SessionInitMode, d.m_SessionInitMode);
}
RECORD_EXPORTS(TargetConfig)

void rel(TargetFilter& r) {
    rel(r.m_RegexString);
    rel(r.m_Stop);
    rel(r.m_LogicalAddress);
}
void cp(const TargetFilter& s, TargetFilter& d) {
    cp(s.m_RegexString, d.m_RegexString);
    cp(s.m_Stop, d.m_Stop);
    cp(s.m_LogicalAddress, d.m_LogicalAddress);
}
RECORD_EXPORTS(TargetFilter)

void rel(TargetStatus& r) {
    rel(r.m_Target);
    rel(r.m_CurrentVariant);
    rel(r.m_LastSeenVariant);
    rel(r.m_Error);
    rel(r.m_State);
    rel(r.m_OpenCounter);
    rel(r.m_OnlineCounter);
    rel(r.m_StartCommCounter);
    rel(r.m_LockedCounter);
}
void cp(const TargetStatus& s, TargetStatus& d) {
    cp(s.m_Target, d.m_Target);
    cp(s.m_CurrentVariant, d.m_CurrentVariant);
    cp(s.m_LastSeenVariant, d.m_LastSeenVariant);
    cp(s.m_Error, d.m_Error);
    cp(s.m_State, d.m_State);
    cp(s.m_OpenCounter, d.m_OpenCounter);
    cp(s.m_OnlineCounter, d.m_OnlineCounter);
    cp(s.m_StartCommCounter, d.m_StartCommCounter);
    cp(s.m_LockedCounter, d.m_LockedCounter);
}
RECORD_EXPORTS(TargetStatus)

void rel(TcpInfo& r) {
    rel(r.m_SeqNumber);
    rel(r.m_CtrlFlag);
    rel(r.m_AckNumber);
}
void cp(const TcpInfo& s, TcpInfo& d) {
    cp(s.m_SeqNumber, d.m_SeqNumber);
    cp(s.m_CtrlFlag, d.m_CtrlFlag);
    cp(s.m_AckNumber, d.m_AckNumber);
}
RECORD_EXPORTS(TcpInfo)

void rel(TokenHandlerConfiguration& r) {
    rel(r.m_Type);
    rel(r.m_TokenHandlerUrl);
    rel(r.m_AppId);
    rel(r.m_AppSecret);
    rel(r.m_AppAudience);
}
void cp(const TokenHandlerConfiguration& s, TokenHandlerConfiguration& d) {
    cp(s.m_Type, d.m_Type);
    cp(s.m_TokenHandlerUrl, d.m_TokenHandlerUrl);
    cp(s.m_AppId, d.m_AppId);
    cp(s.m_AppSecret, d.m_AppSecret);
    cp(s.m_AppAudience, d.m_AppAudience);
}
RECORD_EXPORTS(TokenHandlerConfiguration)

void rel(TraceFileConfig& r) {
    rel(r.m_UseSubDirectory);
    rel(r.m_LimitNumberOfTraceFiles);
    rel(r.m_LimitNumberOfTraceSessions);
    rel(r.m_MaxNumberOfTraceFiles);
    rel(r.m_MaxNumberOfTraceSessions);
    rel(r.m_TraceMaxFileSize);
}
void cp(const TraceFileConfig& s, TraceFileConfig& d) {
    cp(s.m_UseSubDirectory, d.m_UseSubDirectory);
    cp(s.m_LimitNumberOfTraceFiles, d.m_LimitNumberOfTraceFiles);
    cp(s.m_LimitNumberOfTraceSessions, d.m_LimitNumberOfTraceSessions);
    cp(s.m_MaxNumberOfTraceFiles, d.m_MaxNumberOfTraceFiles);
    cp(s.m_MaxNumberOfTraceSessions, d.m_MaxNumberOfTraceSessions);
    cp(s.m_TraceMaxFileSize, d.m_TraceMaxFileSize);
}
RECORD_EXPORTS(TraceFileConfig)

void rel(TransmissionValues& r) {
    rel(r.m_SentBytes);
    rel(r.m_ReceivedBytes);
    rel(r.m_SentBytesUncompressed);
    rel(r.m_ReceivedBytesUncompressed);
}
void cp(const TransmissionValues& s, TransmissionValues& d) {
    cp(s.m_SentBytes, d.m_SentBytes);
    cp(s.m_ReceivedBytes, d.m_ReceivedBytes);
    cp(s.m_SentBytesUncompressed, d.m_SentBytesUncompressed);
    cp(s.m_ReceivedBytesUncompressed, d.m_ReceivedBytesUncompressed);
}
RECORD_EXPORTS(TransmissionValues)

void rel(UnitInfo& r) {
    rel(r.m_Length);
    rel(r.m_Current);
    rel(r.m_Mol);
    rel(r.m_Lumen);
    rel(r.m_Mass);
    rel(r.m_Temperature);
    rel(r.m_Time);
    rel(r.m_SiFactor);
    rel(r.m_SiFactorValid);
    rel(r.m_SiOffset);
    rel(r.m_SiOffsetValid);
}
void cp(const UnitInfo& s, UnitInfo& d) {
    cp(s.m_Length, d.m_Length);
    cp(s.m_Current, d.m_Current);
    cp(s.m_Mol, d.m_Mol);
    cp(s.m_Lumen, d.m_Lumen);
    cp(s.m_Mass, d.m_Mass);
    cp(s.m_Temperature, d.m_Temperature);
    cp(s.m_Time, d.m_Time);
    cp(s.m_SiFactor, d.m_SiFactor);
    cp(s.m_SiFactorValid, d.m_SiFactorValid);
    cp(s.m_SiOffset, d.m_SiOffset);
    cp(s.m_SiOffsetValid, d.m_SiOffsetValid);
}
RECORD_EXPORTS(UnitInfo)

void rel(UnlockResult& r) {
    rel(r.m_UnlockHandle);
    rel(r.m_ServiceResults);
}
void cp(const UnlockResult& s, UnlockResult& d) {
    cp(s.m_UnlockHandle, d.m_UnlockHandle);
    cp(s.m_ServiceResults, d.m_ServiceResults);
}
RECORD_EXPORTS(UnlockResult)

void rel(UpdateConfig& r) {
    rel(r.m_Target);
    rel(r.m_ConfigSessions);
    rel(r.m_IgnorePriority);
    rel(r.m_ConfigRecords);
    rel(r.m_ExpectedFlashVariant);
    rel(r.m_ExpectedCodingVariant);
}
void cp(const UpdateConfig& s, UpdateConfig& d) {
    cp(s.m_Target, d.m_Target);
    cp(s.m_ConfigSessions, d.m_ConfigSessions);
    cp(s.m_IgnorePriority, d.m_IgnorePriority);
    cp(s.m_ConfigRecords, d.m_ConfigRecords);
    cp(s.m_ExpectedFlashVariant, d.m_ExpectedFlashVariant);
    cp(s.m_ExpectedCodingVariant, d.m_ExpectedCodingVariant);
}
RECORD_EXPORTS(UpdateConfig)

void rel(UpdatePackageInfo& r) {
    rel(r.m_Name);
    rel(r.m_Version);
    rel(r.m_Architecture);
    rel(r.m_OperatingSystem);
    rel(r.m_URL);
    rel(r.m_Path);
    rel(r.m_Mandatory);
}
void cp(const UpdatePackageInfo& s, UpdatePackageInfo& d) {
    cp(s.m_Name, d.m_Name);
    cp(s.m_Version, d.m_Version);
    cp(s.m_Architecture, d.m_Architecture);
    cp(s.m_OperatingSystem, d.m_OperatingSystem);
    cp(s.m_URL, d.m_URL);
    cp(s.m_Path, d.m_Path);
    cp(s.m_Mandatory, d.m_Mandatory);
}
RECORD_EXPORTS(UpdatePackageInfo)

void rel(UpdateVehicleConfig& r) {
    rel(r.m_Protocol);
    rel(r.m_UpdateFile);
    rel(r.m_UpdateFileContent);
    rel(r.m_FilteredTargets);
    rel(r.m_DoFlashing);
    rel(r.m_DoCoding);
    rel(r.m_VerifyCoding);
}
void cp(const UpdateVehicleConfig& s, UpdateVehicleConfig& d) {
    cp(s.m_Protocol, d.m_Protocol);
    cp(s.m_UpdateFile, d.m_UpdateFile);
    cp(s.m_UpdateFileContent, d.m_UpdateFileContent);
    cp(s.m_FilteredTargets, d.m_FilteredTargets);
    cp(s.m_DoFlashing, d.m_DoFlashing);
    cp(s.m_DoCoding, d.m_DoCoding);
    cp(s.m_VerifyCoding, d.m_VerifyCoding);
}
RECORD_EXPORTS(UpdateVehicleConfig)

void rel(UpdateVehicleResult& r) {
    rel(r.m_Target);
    rel(r.m_EcuName);
    rel(r.m_ExecutionState);
    rel(r.m_Errors);
    rel(r.m_FlashResults);
    rel(r.m_PreFlashResults);
    rel(r.m_PostFlashResults);
    rel(r.m_AccessKey);
    rel(r.m_Finished);
    rel(r.m_UsedTime);
    rel(r.m_VariantIdentResult);
    rel(r.m_PreCodingResults);
    rel(r.m_PostCodingResults);
    rel(r.m_CodingResults);
    rel(r.m_ExecutionTime);
    rel(r.m_progressFlashing);
    rel(r.m_progressCoding);
    rel(r.m_progressVerification);
    rel(r.m_ExecutionStage);
}
void cp(const UpdateVehicleResult& s, UpdateVehicleResult& d) {
    cp(s.m_Target, d.m_Target);
    cp(s.m_EcuName, d.m_EcuName);
    cp(s.m_ExecutionState, d.m_ExecutionState);
    cp(s.m_Errors, d.m_Errors);
    cp(s.m_FlashResults, d.m_FlashResults);
    cp(s.m_PreFlashResults, d.m_PreFlashResults);
    cp(s.m_PostFlashResults, d.m_PostFlashResults);
    cp(s.m_AccessKey, d.m_AccessKey);
    cp(s.m_Finished, d.m_Finished);
    cp(s.m_UsedTime, d.m_UsedTime);
    cp(s.m_VariantIdentResult, d.m_VariantIdentResult);
    cp(s.m_PreCodingResults, d.m_PreCodingResults);
    cp(s.m_PostCodingResults, d.m_PostCodingResults);
    cp(s.m_CodingResults, d.m_CodingResults);
    cp(s.m_ExecutionTime, d.m_ExecutionTime);
    cp(s.m_progressFlashing, d.m_progressFlashing);
    cp(s.m_progressCoding, d.m_progressCoding);
    cp(s.m_progressVerification, d.m_progressVerification);
    cp(s.m_ExecutionStage, d.m_ExecutionStage);
}
RECORD_EXPORTS(UpdateVehicleResult)

void rel(UploadReportConfiguration& r) {
    rel(r.m_UserNameId);
    rel(r.m_UserName);
    rel(r.m_UserPassword);
    rel(r.m_SoapUrl);
    rel(r.m_SoapAction);
    rel(r.m_LanguageId);
}
void cp(const UploadReportConfiguration& s, UploadReportConfiguration& d) {
    cp(s.m_UserNameId, d.m_UserNameId);
    cp(s.m_UserName, d.m_UserName);
    cp(s.m_UserPassword, d.m_UserPassword);
    cp(s.m_SoapUrl, d.m_SoapUrl);
    cp(s.m_SoapAction, d.m_SoapAction);
    cp(s.m_LanguageId, d.m_LanguageId);
}
RECORD_EXPORTS(UploadReportConfiguration)

void rel(UserInfo& r) {
    rel(r.m_Username);
    rel(r.m_Password);
    rel(r.m_Rights);
}
void cp(const UserInfo& s, UserInfo& d) {
    cp(s.m_Username, d.m_Username);
    cp(s.m_Password, d.m_Password);
    cp(s.m_Rights, d.m_Rights);
}
RECORD_EXPORTS(UserInfo)

void rel(VariantIdentResult& r) {
    rel(r.m_Variant);
    rel(r.m_Target);
    rel(r.m_ExecutionState);
    rel(r.m_Error);
}
void cp(const VariantIdentResult& s, VariantIdentResult& d) {
    cp(s.m_Variant, d.m_Variant);
    cp(s.m_Target, d.m_Target);
    cp(s.m_ExecutionState, d.m_ExecutionState);
    cp(s.m_Error, d.m_Error);
}
RECORD_EXPORTS(VariantIdentResult)

void rel(VariantInfo& r) {
    rel(r.m_Name);
    rel(r.m_DisplayName);
    rel(r.m_Description);
    rel(r.m_DisplayNameId);
}
void cp(const VariantInfo& s, VariantInfo& d) {
    cp(s.m_Name, d.m_Name);
    cp(s.m_DisplayName, d.m_DisplayName);
    cp(s.m_Description, d.m_Description);
    cp(s.m_DisplayNameId, d.m_DisplayNameId);
}
RECORD_EXPORTS(VariantInfo)

void rel(VehicleData& r) {
    rel(r.m_VIN);
    rel(r.m_ODO);
    rel(r.m_VehicleReportNumber);
    rel(r.m_ModelRange);
    rel(r.m_ODOEcu);
    rel(r.m_ODOService);
}
void cp(const VehicleData& s, VehicleData& d) {
    cp(s.m_VIN, d.m_VIN);
    cp(s.m_ODO, d.m_ODO);
    cp(s.m_VehicleReportNumber, d.m_VehicleReportNumber);
    cp(s.m_ModelRange, d.m_ModelRange);
    cp(s.m_ODOEcu, d.m_ODOEcu);
    cp(s.m_ODOService, d.m_ODOService);
}
RECORD_EXPORTS(VehicleData)

void rel(VehicleIdentificationResult& r) {
    rel(r.m_Vin);
    rel(r.m_EntityId);
    rel(r.m_GroupId);
}
void cp(const VehicleIdentificationResult& s, VehicleIdentificationResult& d) {
    cp(s.m_Vin, d.m_Vin);
    cp(s.m_EntityId, d.m_EntityId);
    cp(s.m_GroupId, d.m_GroupId);
}
RECORD_EXPORTS(VehicleIdentificationResult)

void rel(VehicleReportConfig& r) {
    rel(r.m_ModelRange);
    rel(r.m_VehicleReportNumber);
    rel(r.m_ReportType);
    rel(r.m_Comment);
    rel(r.m_Upload);
    rel(r.m_ToolName);
    rel(r.m_ToolVersion);
    rel(r.m_CustomReportType);
    rel(r.m_UploadConfiguration);
    rel(r.m_ProjectDetails);
    rel(r.m_ToolUser);
    rel(r.m_FlashSessionInfos);
    rel(r.m_ReturnContent);
    rel(r.m_CustomID);
    rel(r.m_FileName);
}
void cp(const VehicleReportConfig& s, VehicleReportConfig& d) {
    cp(s.m_ModelRange, d.m_ModelRange);
    cp(s.m_VehicleReportNumber, d.m_VehicleReportNumber);
    cp(s.m_ReportType, d.m_ReportType);
    cp(s.m_Comment, d.m_Comment);
    cp(s.m_Upload, d.m_Upload);
    cp(s.m_ToolName, d.m_ToolName);
    cp(s.m_ToolVersion, d.m_ToolVersion);
    cp(s.m_CustomReportType, d.m_CustomReportType);
    cp(s.m_UploadConfiguration, d.m_UploadConfiguration);
    cp(s.m_ProjectDetails, d.m_ProjectDetails);
    cp(s.m_ToolUser, d.m_ToolUser);
    cp(s.m_FlashSessionInfos, d.m_FlashSessionInfos);
    cp(s.m_ReturnContent, d.m_ReturnContent);
    cp(s.m_CustomID, d.m_CustomID);
    cp(s.m_FileName, d.m_FileName);
}
RECORD_EXPORTS(VehicleReportConfig)

void rel(VehicleUpdateConfig& r) {
    rel(r.m_Stage);
    rel(r.m_UpdateConfigs);
    rel(r.m_ParallelLimit);
    rel(r.m_VariantIdentificationAfterFlash);
    rel(r.m_CheckSessions);
    rel(r.m_VerifyCoding);
    rel(r.m_Sorting);
}
void cp(const VehicleUpdateConfig& s, VehicleUpdateConfig& d) {
    cp(s.m_Stage, d.m_Stage);
    cp(s.m_UpdateConfigs, d.m_UpdateConfigs);
    cp(s.m_ParallelLimit, d.m_ParallelLimit);
    cp(s.m_VariantIdentificationAfterFlash, d.m_VariantIdentificationAfterFlash);
    cp(s.m_CheckSessions, d.m_CheckSessions);
    cp(s.m_VerifyCoding, d.m_VerifyCoding);
    cp(s.m_Sorting, d.m_Sorting);
}
RECORD_EXPORTS(VehicleUpdateConfig)

void rel(VendorModule& r) {
    rel(r.m_Type);
    rel(r.m_SerialNumber);
    rel(r.m_VendorName);
}
void cp(const VendorModule& s, VendorModule& d) {
    cp(s.m_Type, d.m_Type);
    cp(s.m_SerialNumber, d.m_SerialNumber);
    cp(s.m_VendorName, d.m_VendorName);
}
RECORD_EXPORTS(VendorModule)

void rel(WLanSignalData& r) {
    rel(r.m_Ssid);
    rel(r.m_Type);
    rel(r.m_ValidityFlag);
    rel(r.m_ChannelNumber);
    rel(r.m_ChannelFreq);
    rel(r.m_ChannelWidth);
    rel(r.m_TxPower);
    rel(r.m_LinkSpeed);
    rel(r.m_Rssi);
    rel(r.m_Snr);
    rel(r.m_Noise);
    rel(r.m_SigQuality);
}
void cp(const WLanSignalData& s, WLanSignalData& d) {
    cp(s.m_Ssid, d.m_Ssid);
    cp(s.m_Type, d.m_Type);
    cp(s.m_ValidityFlag, d.m_ValidityFlag);
    cp(s.m_ChannelNumber, d.m_ChannelNumber);
    cp(s.m_ChannelFreq, d.m_ChannelFreq);
    cp(s.m_ChannelWidth, d.m_ChannelWidth);
    cp(s.m_TxPower, d.m_TxPower);
    cp(s.m_LinkSpeed, d.m_LinkSpeed);
    cp(s.m_Rssi, d.m_Rssi);
    cp(s.m_Snr, d.m_Snr);
    cp(s.m_Noise, d.m_Noise);
    cp(s.m_SigQuality, d.m_SigQuality);
}
RECORD_EXPORTS(WLanSignalData)

void rel(WriteCodingResult& r) {
    rel(r.m_Error);
    rel(r.m_Progress);
    rel(r.m_Started);
    rel(r.m_Response);
    rel(r.m_Finished);
    rel(r.m_Time);
    rel(r.m_Infos);
    rel(r.m_Target);
}
void cp(const WriteCodingResult& s, WriteCodingResult& d) {
    cp(s.m_Error, d.m_Error);
    cp(s.m_Progress, d.m_Progress);
    cp(s.m_Started, d.m_Started);
    cp(s.m_Response, d.m_Response);
    cp(s.m_Finished, d.m_Finished);
    cp(s.m_Time, d.m_Time);
    cp(s.m_Infos, d.m_Infos);
    cp(s.m_Target, d.m_Target);
}
RECORD_EXPORTS(WriteCodingResult)
