/*
 * Declares the whole client contract of the diagnostic server: lifecycle, projects, targets,
 * diagnostics, files, users, updates and certificates. Many operations come as a blocking method
 * that returns a result array and an Async twin that takes a callback and returns a ulong.
 * Callback delegates such as UpdateVehicleCallback receive a callId, an SdaError and a
 * callFinished flag. Stateful features use handles: a Create, Open, Start, Register or Lock member
 * returns a ulong, and later polling, stop, release or unlock members take it back.
 * ConnectRemoteServer returns another SmartApi, so a remote server is driven through this same
 * contract.
 */
using Calrito.Sda;
using System;
using System.Runtime.InteropServices;
namespace Calrito.Sda
{
#pragma warning disable SA1600 // Elements should be documented
    /// <summary>
    /// The SmartApi interface
    /// </summary>
    public interface SmartApi
    {
        /// <summary>
        /// Paired with End. Neither takes arguments, so any setup and teardown state is held by the
        /// implementing object.
        /// </summary>
        void Initialize();
        void End();
        /// <summary>
        /// StartServer returns a string for the given address, while StopServer takes the same kind
        /// of address and returns nothing.
        /// </summary>
        string StartServer(string address);
        void StopServer(string address);
        void RestartServer(RestartMode mode);

        /// <summary>
        /// Get, Set and Save are separate members keyed by the same project name, so storing a
        /// configuration and persisting it are distinct steps.
        /// </summary>
        ProjectConfig GetProjectConfiguration(string name);
        void SetProjectConfiguration(string name, ProjectConfig config);
        void SaveProjectConfiguration(string name);
        ProjectConfig[] ProjectConfigurations { get; }
        /// <summary>
        /// The returned ulong is the handle that GetMonitoringItems, ReleaseMonitoringLink and the
        /// four trace-file members take. Both timeout and idleTimeout are plain uint values; their
        /// units are not stated here.
        /// </summary>
        ulong CreateMonitoringLink(string physicalInterfaceLink);
        MonitoringItem[] GetMonitoringItems(UInt64 MonitorHandle, uint timeout, uint idleTimeout);
        void ReleaseMonitoringLink(ulong monitorHandle);

        /// <summary>
        /// Follows the same handle pattern as the monitoring link: CreatePduMonitor yields the
        /// ulong that this poll and ReleasePduMonitor take.
        /// </summary>
        PduMonitoringItem[] GetPduMonitoringItems(UInt64 monitorHandle, uint timeout, uint idleTimeout);
        UInt64 CreatePduMonitor();
        ApiState State { get; }
        string Version { get; }
        void SaveConfiguration();
        string SelectedProject { get; set; }
        void ReleasePduMonitor(UInt64 monitorHandle);
        /// <summary>
        /// IdentifyTargets later in the interface narrows this to named targets, and IdentifyTarget
        /// handles a single one.
        /// </summary>
        VariantIdentResult[] IdentifyAllTargets();
        ulong IdentifyAllTargetsAsync(IdentifyAllTargetsCallback functionCallback);
        IdentValuesResult[] ReadIdentificationValues(string[] target);
        ulong ReadIdentificationValuesAsync(string[] target, ReadIdentificationValuesCallback functionCallback);
        /// <summary>
        /// Takes one target and many identifiers, unlike most read members here, which take arrays
        /// of targets.
        /// </summary>
        ReadDataResult[] ReadDataByIdentifiers(string target, string[] identifiers);
        VariantIdentResult IdentifyTarget(String target);
        ReadDtcResult[] ReadDtcs(string[] targets, DtcReadConfig config);
        ulong ReadDtcsAsync(string[] targets, DtcReadConfig config, ReadDtcsCallback functionCallback);
        SupportedDtcResult[] ReadSupportedDtcs(string[] targets, DtcReadConfig config);
        ulong ReadSupportedDtcsAsync(string[] targets, DtcReadConfig config, ReadSupportedDtcsCallback functionCallback);
        /// <summary>
        /// ClearSpecificDtcs further down clears individual uint DTC codes on a single target
        /// instead.
        /// </summary>
        ClearDtcResult[] ClearAllDtcs(string[] targets);
        ulong ClearAllDtcsAsync(string[] targets, ClearAllDtcsCallback functionCallback);
        /// <summary>
        /// Looks up service metadata by both target and variant, so a caller needs the variant
        /// name, for example from an identification result.
        /// </summary>
        ServiceInfo[] GetServiceInfos(String target, String variant, string[] services, ServiceInfoType type);
        FlashSessionInfo[] GetFlashSessionInfos(string target, string variant);
        /// <summary>
        /// ExecuteFlashSessionsConfig is the counterpart that takes FlashSessionConfig objects
        /// instead of session names; both accept the same ignorePriority flag.
        /// </summary>
        FlashResult[] ExecuteFlashSessions(string target, string[] sessions, bool ignorePriority);
        ulong ExecuteFlashSessionsAsync(string target, string[] sessions, bool ignorePriority, ExecuteFlashSessionsCallback functionCallback);
        SmartApiConfig Configuration { get; set; }
        ServerSettings ServerSettings { get; }
        CodingResult[] ReadCodingStrings(string[] targets);
        ulong ReadCodingStringsAsync(string[] targets, ReadCodingStringsCallback functionCallback);
        /// <summary>
        /// The QuickTestResult array produced here is also an input to CreateVehicleReport and
        /// GetVehicleData.
        /// </summary>
        QuickTestResult[] PerformQuickTest(String[] targets, QuicktestConfig quicktestConfig);
        ulong PerformQuickTestAsync(string[] targets, QuicktestConfig quicktestConfig, PerformQuickTestCallback functionCallback);
        /// <summary>
        /// Returns a separate SmartApi for the remote address. ReconnectRemoteServer takes an int
        /// timeout and reports success as a bool.
        /// </summary>
        SmartApi ConnectRemoteServer(string address);
        string SelectedVehicleInformation { get; set; }
        /// <summary>
        /// Measurement values are used through handles: RegisterMeasurementValues returns
        /// registration results, and GetMeasurementValues and UnregisterMeasurementValues then take
        /// ulong handles.
        /// </summary>
        ParameterInfo[] GetMeasurementValueInfos(string target, string variant);
        RegistrationResult[] RegisterMeasurementValues(RegistrationConfig[] values);
        MeasurementResult[] GetMeasurementValues(ulong[] handles);
        void UnregisterMeasurementValues(ulong[] handles);
        /// <summary>
        /// Holds the full target list, whereas GetFilteredTargets applies TargetFilter entries and
        /// SessionTargetFilters holds a settable filter set.
        /// </summary>
        Target[] Targets { get; }
        ParameterInfo[] GetIdentificationValueInfos(string target);

        /// <summary>
        /// Cancels every outstanding async call. CancelAsyncCalls and TriggerAsyncCancels take an
        /// array of specific ulong call handles instead.
        /// </summary>
        void CancelAllAsyncCalls();

        /// <summary>
        /// CreateSeed returns bytes and SendKey takes bytes, but no handle links the two calls, so
        /// the pairing rests on state inside the implementation.
        /// </summary>
        Byte[] CreateSeed(UInt32 algorithm, int appId);
        void SendKey(Byte[] key);
        SdaStatus ProcessInfo { get; }
        TransmissionValues TransmissionInfo { get; }
        /// <summary>
        /// Returns the ulong that GetCurrentEvents polls with a uint timeout and CloseEventChannel
        /// ends.
        /// </summary>
        UInt64 OpenEventChannel();
        void CloseEventChannel(UInt64 handle);
        EventReport GetCurrentEvents(UInt64 handle, UInt32 timeout);
        /// <summary>
        /// The four trace-file members take a monitorHandle, the value returned by
        /// CreateMonitoringLink.
        /// </summary>
        void OpenTraceFileMonitoringLink(UInt64 monitorHandle, String traceFileName);
        void StartTraceFileMonitoringLink(UInt64 monitorHandle);
        void StopTraceFileMonitoringLink(UInt64 monitorHandle);
        void CloseTraceFileMonitoringLink(UInt64 monitorHandle);
        UInt64 Handle { get; }
        void SaveInterfaceConfiguration();
        ScanInterfaceResult[] ScanInterfaceConnection(string[] interfaces);
        ulong ScanInterfaceConnectionAsync(string[] interfaces, ScanInterfaceConnectionCallback functionCallback);
        void Disconnect();
        string GetInterfaceLongName(string shortName);
        DtsConfig DtsConfiguration { get; set; }
        InterfaceConfiguration InterfaceConfiguration { get; set; }
        /// <summary>
        /// Reads values by name on request, without the register, poll and unregister handle cycle
        /// of RegisterMeasurementValues.
        /// </summary>
        ReadMeasurementResult[] ReadMeasurementValues(string target, string[] values);
        ulong ReadMeasurementValuesAsync(string target, string[] values, ReadMeasurementValuesCallback functionCallback);
        string[] MonitoringLinks { get; }
        /// <summary>
        /// Reads a byte window at a ulong offset with a uint length. WriteFile also has a leaveOpen
        /// flag and returns a UInt32.
        /// </summary>
        byte[] ReadFile(String filePath, ulong offset, uint length, bool leaveOpen);
        void ConnectInterfaces();
        void DisconnectInterfaces();
        GlobalProtocolParameterSet[] GlobalProtocolParameterSets { get; set; }
        SystemStatus StatusInfo { get; }

        void ExecuteDoIPBroadcast();
        void RefreshProjectList();

        VariantIdentResult[] IdentifyTargets(string[] targets);
        ulong IdentifyTargetsAsync(string[] targets, IdentifyTargetsCallback functionCallback);

        ParameterInfo[] GetActuatorServiceInfos(string target, string variant);

        /// <summary>
        /// CreateSocketBridge takes a client port and a server port and returns the handle that
        /// TestSocketBridge and this release member take.
        /// </summary>
        void ReleaseSocketBridge(ulong bridgeHandle);
        ulong CreateSocketBridge(ushort clientPort, ushort serverPort);

        ParameterInfo[] GetSingleMeasurementValueInfos(string target, string variant, string[] paths);

        Target[] GetFilteredTargets(TargetFilter[] Filters);
        /// <summary>
        /// Reports whether ConvertProject is needed for the named project.
        /// </summary>
        bool IsProjectConversionRequired(string name);
        void ConvertProject(string name);
        void SaveDtsConfiguration();
        TargetFilter[] SessionTargetFilters { get; set; }
        /// <summary>
        /// Returns start results, and GetCyclicResults and StopCyclicServices then take ulong
        /// handles. UpdateCyclicServices takes the same CyclicStartConfig type again.
        /// </summary>
        CyclicStartResult[] StartCyclicServices(CyclicStartConfig[] services);
        CyclicServiceResult[] GetCyclicResults(ulong[] handles);
        void StopCyclicServices(ulong[] handles);
        ProjectDetails GetProjectDetails();

        /// <summary>
        /// The method ClearLinkCache deletes the data of the link cache. Before an executed service the
        /// service cache is always up to date in order to return information about the corresponding
        /// physical link, which repsonses were received on it, etc. In an automated test this cache may
        /// become extensive w.r.t. memory demand. It can be cleared at any time using this method
        /// </summary>
        void ClearLinkCache();

        /// <summary>
        /// AddInterface returns a Module, and resources are then attached by name through
        /// AddResource and removed through RemoveResource with module and resource names.
        /// </summary>
        InterfaceInformation[] SupportedInterfaces { get; }
        void AddResource(string name, ResourceInformation resourceInfo, ushort number);
        void RemoveInterface(string name);
        Module AddInterface(InterfaceInformation interfaceInfo, string name, string cable, string vendorModuleName);
        void RemoveResource(string moduleName, string resourceName);

        /// <summary>
        /// The method GetSystemProperty will return a system property associated with the given name.
        /// If the property is unknown a custom name may be specified that can be combined to an specific ECU by using the method
        /// SetSystemProperty().
        /// </summary>
        /// <param name="name">name of system property</param>
        /// <returns>result with name and value of system property</returns>
        ParameterResult GetSystemProperty(string name);
        /// <summary>
        /// Takes only the name, so any custom property set through SetSystemProperty can be reset
        /// without repeating its value.
        /// </summary>
        void ResetSystemProperty(string name);

        /// <summary>
        /// The function SetSystemProperty set a new value to an ecu specific system property
        /// </summary>
        /// <param name="parameter">the required systems properties</param>
        void SetSystemProperty(ParameterInput parameter);
        InterfaceProviderDyn[] InterfaceProviders { get; set; }
        string[] GetVendorModuleNames(InterfaceInformation interfaceInfo);
        string[] GetVendorModuleNamesEx(string name);
        string CurrentDebugTraceDirectory { get; }
        /// <summary>
        /// ExecuteServiceInDefaultSession takes the same target and ServiceInput array; the two
        /// differ in which session is used.
        /// </summary>
        ServiceResult[] ExecuteService(string target, ServiceInput[] services);
        ulong ExecuteServiceAsync(string target, ServiceInput[] services, ExecuteServiceCallback functionCallback);
        /// <summary>
        /// The Ex variants of detection and connection omit the DoIPParameter argument, and
        /// DefaultDoIPParameter exposes a read-only parameter set.
        /// </summary>
        ModuleDyn[] DetectDynInterfaces(DoIPDetectionLevel doIPDetection, DoIPParameter doIPParameter);
        ulong DetectDynInterfacesAsync(DoIPDetectionLevel doIPDetection, DoIPParameter doIPParameter, DetectDynInterfacesCallback functionCallback);
        void ConnectDynInterface(string name, bool doIPDetection, DoIPParameter doIPParameter);
        void DisconnectDynInterfaces(string[] interfaces);
        DoIPParameter DefaultDoIPParameter { get; }

        SmartApiServerConfig ServerConfiguration { get; }
        CyclicStartResult[] UpdateCyclicServices(CyclicStartConfig[] services);
        void CancelAsyncCalls(ulong[] callHandles);
        /// <summary>
        /// Exposed as a raw ulong with no unit stated here.
        /// </summary>
        ulong CallDuration { get; }
        /// <summary>
        /// Every directory query with a recursive flag returns a DirectoryInfo whose depth follows
        /// that flag.
        /// </summary>
        DirectoryInfo GetProjectDirectory(bool recursive);
        DirectoryInfo GetSelectedProjectDirectory(bool recursive);
        /// <summary>
        /// Set-only, so callers cannot read back the current status text through this interface.
        /// </summary>
        string StatusText { set; }
        UInt32 WriteFile(string filePath, byte[] buffer, FileWriteMode mode, bool leaveOpen);
        /// <summary>
        /// Reports its outcome as an SdaError value, as does DeleteDirectory, unlike most members
        /// here, which return void.
        /// </summary>
        SdaError DeleteFiles(FileInfo[] files);
        DirectoryInfo[] FindDirectories(DirectoryInfo baseDirectory, string pattern, bool recursive);
        FileInfo[] FindFiles(string baseDirectory, string pattern, bool recursive);
        DirectoryInfo InitializeDirectoryElements(DirectoryInfo directory, bool recursive);
        FileInfo CreateFile(DirectoryInfo baseDirectory, string name);
        DirectoryInfo CreateDirectory(DirectoryInfo baseDirectory, string name);
        SdaError DeleteDirectory(string directoryPath);
        DirectoryInfo GetTraceDirectory(bool recursive);
        string CreateVehicleReport(string fileName, QuicktestConfig config, QuickTestResult[] quickTestResults, VehicleReportConfig vehicleReportConfig);
        /// <summary>
        /// EcuOrder values are read from a path, filtered by target names, created from criteria
        /// and written back to a path by WriteEcuOrder.
        /// </summary>
        EcuOrder ReadEcuOrder(string path);
        EcuOrder FilterEcuOrder(EcuOrder ecuOrder, string[] targets);
        /// <summary>
        /// Marked deprecated; FilterEcuOrder takes the same EcuOrder and target array.
        /// </summary>
        [Obsolete("Function is marked as deprecated!")]
        EcuOrder AddMissingTargetsToEcuOrder(EcuOrder ecuOrder, string[] targets);
        /// <summary>
        /// Returns a ulong token that Unlock takes back. BreakLock takes no token, and IsLocked
        /// only queries the state.
        /// </summary>
        ulong Lock();
        void Unlock(ulong token);
        bool IsLocked();
        void BreakLock();
        void SetEthernetPinState(bool senseState, string[] interfaces);
        PinState GetEthernetPinState(string name);
        ModuleDyn[] DetectDynInterfacesEx(DoIPDetectionLevel doIPDetection);
        ulong DetectDynInterfacesExAsync(DoIPDetectionLevel doIPDetection, DetectDynInterfacesExCallback functionCallback);
        void ConnectDynInterfaceEx(string name, bool doIPDetection);

        /// <summary>
        /// UserRights in this assembly defines only SuperUser with the value 4, so that is the only
        /// named rights value callers can pass.
        /// </summary>
        void AddUser(string username, string password, UserRights rights);
        void RemoveUser(string username);
        UserInfo[] GetUsers();
        void LogOut(LogInOutConfig config);
        void UpdateUser(string originalUsername, string newUsername, string newPassword, UserRights newRights);
        bool GetServerUserManagement();
        void SetServerUserManagement(bool value);
        /// <summary>
        /// Takes a ServerHandler object; DisconnectAllClients, further down, acts on every
        /// connected client at once.
        /// </summary>
        void RegisterServerHandler(ServerHandler serverHandler);
        void DisconnectAllClients();
        bool TestSocketBridge(UInt64 socketBridgeHandle);
        /// <summary>
        /// Deprecated, as are the other three copy members that follow; CopyPath and CopyPathAsync
        /// take a PathCopyConfig instead.
        /// </summary>
        [Obsolete("Function is marked as deprecated!")]
        FileCopyResult[] CopyFiles(FileCopyConfig config);
        [Obsolete("Function is marked as deprecated!")]
        ulong CopyFilesAsync(FileCopyConfig config, CopyFilesCallback functionCallback);
        [Obsolete("Function is marked as deprecated!")]
        DirectoryCopyResult[] CopyDirectories(DirectoryCopyConfig config);
        [Obsolete("Function is marked as deprecated!")]
        ulong CopyDirectoriesAsync(DirectoryCopyConfig config, CopyDirectoriesCallback functionCallback);
        ulong CalculateChecksum(FileInfo file);
        /// <summary>
        /// RunSequence takes only a name, while ExecuteSequence takes a config and returns
        /// ServiceResult values. CancelSequence takes no handle.
        /// </summary>
        void RunSequence(string name);
        /// <summary>
        /// The UnlockResult is paired with ReleaseVehicleUnlock, which takes a ulong unlock handle.
        /// </summary>
        UnlockResult UnlockVehicle(string target, ServiceInput[] services);
        void ReleaseVehicleUnlock(ulong unlockHandle);
        void CancelSequence();
        DeviceInfo[] GetRegisteredDevices();
        SystemInfo GetSystemInfo();
        /// <summary>
        /// Update packages come from a path, from the broker or from a broker update check.
        /// AutoUpdate adds a justDownload flag, and CheckUpdateSuccess and CleanUpdateTmp deal with
        /// the aftermath.
        /// </summary>
        void ApplyUpdatePackage(UpdatePackageInfo[] packages);
        void RenameFile(string filePath, string newName);
        /// <summary>
        /// Despite the handler-style name, this is a plain method; OnConnectionClosed further down
        /// has the same shape.
        /// </summary>
        void OnConnectionBroken();
        UpdatePackageInfo[] GetUpdatePackages(string path);
        UpdatePackageInfo[] GetPackagesFromBroker();
        UpdatePackageInfo[] CheckUpdatesOnBroker(bool getOnlyNewPackages);
        void AutoUpdate(UpdatePackageInfo[] packages, bool justDownload);
        DirectoryInfo GetConfigDirectory(bool recursive);
        void SendLicense(Byte[] LicenseBytes);
        /// <summary>
        /// Returns the handle used by GetApiTraceContent, which returns raw bytes and has the same
        /// timeout and idleTimeout pair as the monitoring polls, and by ReleaseApiTraceMonitor.
        /// </summary>
        ulong CreateApiTraceMonitor();
        Byte[] GetApiTraceContent(ulong apiTraceHandle, uint timeout, uint idleTimeout);
        void ReleaseApiTraceMonitor(ulong apiTraceHandle);
        string GetCurrentVersions(string name);
        string[] CheckUpdateSuccess();
        void CleanUpdateTmp();
        FlashResult[] ExecuteFlashSessionsConfig(string target, FlashSessionConfig[] configSessions, bool ignorePriority);
        ulong ExecuteFlashSessionsConfigAsync(string target, FlashSessionConfig[] configSessions, bool ignorePriority, ExecuteFlashSessionsConfigCallback functionCallback);
        /// <summary>
        /// UnloadDatabaseFile returns the same LoadDatabaseResult type for the reverse operation.
        /// </summary>
        LoadDatabaseResult[] LoadDatabaseFile(string[] names);
        [Obsolete("Function is marked as deprecated!")]
        FileInfo[] CopyProjectWithFilters(FileFilter[] filters, bool test, FileCopyConfig config, string srcDirectory);
        bool ReconnectRemoteServer(int timeOut);
        string[] FilterFiles(FileFilter[] filters, string srcDirectory);
        LoadDatabaseResult[] UnloadDatabaseFile(string[] names);
        DirectoryInfo[] GetPublicDirectories();
        /// <summary>
        /// The async form reports through UpdateVehicleCallback, whose callFinished flag allows
        /// several invocations per call. PerformVehicleUpdate takes a VehicleUpdateConfig, which
        /// CreateVehicleUpdateConfig can build.
        /// </summary>
        UpdateVehicleResult[] UpdateVehicle(UpdateVehicleConfig config);
        ulong UpdateVehicleAsync(UpdateVehicleConfig config, UpdateVehicleCallback functionCallback);
        ServiceResult[] ExecuteServiceInDefaultSession(string target, ServiceInput[] services);
        ulong ExecuteServiceInDefaultSessionAsync(string target, ServiceInput[] services, ExecuteServiceInDefaultSessionCallback functionCallback);
        TargetStatus[] GetTargetStatus(string[] targets);
        PhysicalLinksOnModule[] GetPhysicalLinks(string[] modules);
        PhysicalLinksOnModule[] SetPhysicalLinks(PhysicalLinksOnModule[] moduleLinks);
        /// <summary>
        /// MoveFile and MoveDirectory report their outcome as a bool, not as an SdaError.
        /// </summary>
        bool MoveFile(string src, string dest);
        bool MoveDirectory(string src, string dest);
        bool PathExists(string path);
        string ResolvePath(string filepath);
        VehicleData GetVehicleData(QuickTestResult[] quickTestResults);
        ProjectDetails[] GetProjectsDetails(string[] names);
        void UploadReport(string fileName, UploadReportConfiguration configuration);
        FileReferenceResult[] GetFileReferences(string[] files);
        void OnConnectionClosed();
        bool OpenTerminal();
        void CloseTerminal();
        bool IsDirectory(string path);
        DirectoryInfo GetDirectoryInfo(string path, bool recursive);
        FileInfo GetFileInfo(string path);
        bool IsFile(string path);
        WLanSignalData GetWLanSignalData(string name);
        /// <summary>
        /// Returns an SdaError array rather than a single error.
        /// </summary>
        SdaError[] ClearDoIPEcuCollection();
        void SetBrokerUrl(string Url);
        PathCopyResult[] CopyPath(PathCopyConfig config);
        ulong CopyPathAsync(PathCopyConfig config, CopyPathCallback functionCallback);
        bool ThirdPartyLogin(string clientId);
        void ClearUpdatePackages();
        string GetThirdPartyLoginUrl(string clientId);
        void SelectDynamicProject(string name, string[] files);
        /// <summary>
        /// Every certificate member takes a clientId first, as do ThirdPartyLogin and
        /// GetThirdPartyLoginUrl.
        /// </summary>
        string GetCertificateByPublicKey(string clientId, string publicKey, string partNr, string aki);
        string CreateCertificateFromCSR(string clientId, string CSR, string partNr, string aki, string comment, string hardwarePartNumber);
        string[] GetCertificateChainById(string clientId, string externalId, string ski);
        EcuOrder CreateDefaultECUOrder(EcuOrderCriteria criteria);

        /// <summary>
        /// Deprecated, together with its async twin, which reports through WriteCodingFileCallback.
        /// </summary>
        [Obsolete("Function is marked as deprecated!")]
        WriteCodingResult[] WriteCodingFile(string CodingFileContent, string CodingFile, string target, bool forceFlag);
        [Obsolete("Function is marked as deprecated!")]
        ulong WriteCodingFileAsync(string CodingFileContent, string CodingFile, string target, bool forceFlag, WriteCodingFileCallback functionCallback);
        void WriteEcuOrder(EcuOrder ecuOrder, string path);
        string GetEcuOrderFilePath(string project, string vit, bool isFlashCoding);
        UpdateVehicleResult[] PerformVehicleUpdate(VehicleUpdateConfig vehicleUpdateConfig);
        ulong PerformVehicleUpdateAsync(VehicleUpdateConfig vehicleUpdateConfig, PerformVehicleUpdateCallback functionCallback);
        void TriggerAsyncCancels(ulong[] callHandles);
        ServiceResult[] ExecuteSequence(ExecuteSequenceConfig config);
        ulong ExecuteSequenceAsync(ExecuteSequenceConfig config, ExecuteSequenceCallback functionCallback);
        /// <summary>
        /// Directories added here have a name and a path; GetPublicDirectories returns them as
        /// DirectoryInfo values.
        /// </summary>
        void AddPublicDirectory(string name, string path);
        string CreateVehicleUpdateReport(UpdateVehicleResult[] results, VehicleReportConfig reportConfig);
        ParameterInfo GetParameterInfo(ParameterInfoConfig config);
        ConfigRecord[] PerformEcuConfiguration(EcuConfigurationConfig config);
        ulong PerformEcuConfigurationAsync(EcuConfigurationConfig config, PerformEcuConfigurationCallback functionCallback);
        ClearDtcResult[] ClearSpecificDtcs(string target, uint[] dtcs);
        ulong ClearSpecificDtcsAsync(string target, uint[] dtcs, ClearSpecificDtcsCallback functionCallback);
        /// <summary>
        /// Start and stop take no arguments and return nothing, so any failure is not reported
        /// through a return value.
        /// </summary>
        void StartSOVDServer();
        void StopSOVDServer();
        /// <summary>
        /// LogIn and LogOut share the LogInOutConfig type.
        /// </summary>
        void LogIn(LogInOutConfig config);
        VehicleUpdateConfig CreateVehicleUpdateConfig(CreateVehicleUpdateConfigConfig config);
        void EnablePrivateMode(bool enable);
        /// <summary>
        /// Builds a Target from a LinkConfig, while RemoveTargets removes targets by their names.
        /// </summary>
        Target AddTarget(LinkConfig config);
        void RemoveTargets(string[] targets);
       
    }

#pragma warning restore SA1600 // Elements should be documented

}
