/*
 * Builds randomly populated instances of many record types, with one static factory per type that
 * creates a new object and fills each field it assigns from the shared RandomGenerator or
 * getRandomString. Numeric fields come from Next draws with fixed bounds, cast to the field's
 * type. Flags are true when a draw with bounds 0 and 2 returns 1, and optional nested records stay
 * null when such a draw returns 0. Record-array fields get a drawn length unless norecursives is
 * true, in which case they become empty arrays. Each array element is built by calling its factory
 * with true, which caps how deep arrays nest, while single nested records are built with false.
 */
namespace Calrito.Sda {
    internal partial class MarshalTest {
        /// <summary>
        /// Fills every field of a ServerConfig. The string array and the nested token configuration
        /// are built the same way whatever norecursives is, so the flag has no effect on the result
        /// here. Every field is filled in from a draw; none is left null.
        /// </summary>
        public static ServerConfig randomServerConfig(bool norecursives = false) {
            var s = new ServerConfig();
            // The upper bound of 50000 keeps the drawn int non-negative and well inside uint
            // range, so the cast never wraps. The same holds wherever this file casts a draw with
            // bound 50000 to uint or ushort (ushort tops out at 65535), or a draw with bound
            // 500000 to ulong.
            s.KeepAliveTimeout = (((uint)(RandomGenerator.Next(0, 50000))));
            // Arrays of strings and numbers do not look at norecursives. Their length is drawn on
            // every call, here with bound 5, so the array is never null but may have length zero.
            s.IpAddresses = new string[RandomGenerator.Next(0, 5)];
            for (int i = 0; i < s.IpAddresses.Length; i++) {
                s.IpAddresses[i] = getRandomString();
            }
            s.BrokerUrl = getRandomString();
            s.PortForwardingLocal = (((uint)(RandomGenerator.Next(0, 50000))));
            s.PortForwardingRemote = (((uint)(RandomGenerator.Next(0, 50000))));
            s.EnableAutomaticSocketBridge = (RandomGenerator.Next(0, 2) == 1);
            s.PortForwardingAddress = getRandomString();
            s.PreconfiguredBrokerAddress = getRandomString();
            // This nested configuration is always present, never null, and is built with false. It
            // has no array fields of its own, so the flag makes no difference to it.
            s.TokenHandlerConfiguration = randomTokenHandlerConfiguration(false);
            s.CheckToken = (RandomGenerator.Next(0, 2) == 1);
            // MaxTokenTime and MaxTokenCount take the drawn int directly with no cast, unlike the
            // uint fields around them.
            s.MaxTokenTime = RandomGenerator.Next(0, 50000);
            s.MaxTokenCount = RandomGenerator.Next(0, 50000);
            return s;
        }
        public static VendorModule randomVendorModule(bool norecursives = false) {
            var s = new VendorModule();
            s.Type = getRandomString();
            s.SerialNumber = getRandomString();
            s.VendorName = getRandomString();
            return s;
        }
        /// <summary>
        /// Shows the pattern that every record-array field in this file follows: draw a length,
        /// allocate, fill each slot from the element factory with true, or fall back to an empty
        /// array. Users, ServerAddresses and DirectoryMappings each get their own length draw,
        /// taken in the order the fields are assigned.
        /// </summary>
        public static SmartApiServerConfig randomSmartApiServerConfig(bool norecursives = false) {
            var s = new SmartApiServerConfig();
            // When norecursives is true, the conditional returns 0 without calling Next, so fewer
            // values are taken from the generator. If the generator is seeded to give a repeatable
            // sequence, that shifts every value drawn later in this call and in later calls.
            int jUsersLength0 = (norecursives ? 0 : RandomGenerator.Next(0, 5));
            // A drawn length of 0 takes the same else branch as norecursives. Either way the field
            // ends up as a non-null empty array, never null, so code that reads the result can
            // index or enumerate it without a null check.
            if ((jUsersLength0 > 0)) {
                s.Users = new UserInfo[jUsersLength0];
                // The uint counter is compared with an int length, so both sides are widened to
                // long. Because the length is never negative, the loop runs exactly length times.
                // For a drawn length of 3, j takes the values 0, 1 and 2.
                for (uint j = 0; (j < jUsersLength0); j = (j + 1)) {
                    // Passing true makes any record arrays inside each element empty. Nesting of
                    // arrays therefore stops one level below this object.
                    s.Users[j] = randomUserInfo(true);
                }
            }
            else {
                s.Users = new UserInfo[0];
            }
            s.UserManagement = (RandomGenerator.Next(0, 2) == 1);
            s.ServerWatchdogCycle = (((uint)(RandomGenerator.Next(0, 50000))));
            s.ServerStartupScript = getRandomString();
            s.ServerShutdownScript = getRandomString();
            int jServerAddressesLength1 = (norecursives ? 0 : RandomGenerator.Next(0, 5));
            if ((jServerAddressesLength1 > 0)) {
                s.ServerAddresses = new ConnectionAddress[jServerAddressesLength1];
                for (uint j = 0; (j < jServerAddressesLength1); j = (j + 1)) {
                    s.ServerAddresses[j] = randomConnectionAddress(true);
                }
            }
            else {
                s.ServerAddresses = new ConnectionAddress[0];
            }
            s.ServerF1Script = getRandomString();
            s.ServerF2Script = getRandomString();
            int jDirectoryMappingsLength2 = (norecursives ? 0 : RandomGenerator.Next(0, 5));
            if ((jDirectoryMappingsLength2 > 0)) {
                s.DirectoryMappings = new DirectoryMapping[jDirectoryMappingsLength2];
                for (uint j = 0; (j < jDirectoryMappingsLength2); j = (j + 1)) {
                    s.DirectoryMappings[j] = randomDirectoryMapping(true);
                }
            }
            else {
                s.DirectoryMappings = new DirectoryMapping[0];
            }
            // OtxGuiPort is a ushort, and the bound of 50000 stays under its limit of 65535, so
            // every drawn value survives the cast unchanged.
            s.OtxGuiPort = (((ushort)(RandomGenerator.Next(0, 50000))));
            return s;
        }
        public static UserInfo randomUserInfo(bool norecursives = false) {
            var s = new UserInfo();
            s.Username = getRandomString();
            s.Password = getRandomString();
            return s;
        }
        public static ServerHandler randomServerHandler(bool norecursives = false) {
            var s = new ServerHandler();
            return s;
        }
        /// <summary>
        /// Mixes three kinds of field: strings and flags that are always set, one optional nested
        /// record that may be null, and one nested record that is always present. FlashSessionInfos
        /// is the only field that norecursives empties.
        /// </summary>
        public static VehicleReportConfig randomVehicleReportConfig(bool norecursives = false) {
            var s = new VehicleReportConfig();
            s.ModelRange = getRandomString();
            s.VehicleReportNumber = getRandomString();
            s.Comment = getRandomString();
            s.Upload = (RandomGenerator.Next(0, 2) == 1);
            s.ToolName = getRandomString();
            s.ToolVersion = getRandomString();
            s.CustomReportType = getRandomString();
            // The draw with bounds 0 and 2 is taken first. On 0 the field is null and
            // randomUploadReportConfiguration is never called, so none of its draws are used up.
            // On 1 the nested record is built with false.
            s.UploadConfiguration = (RandomGenerator.Next(0, 2) == 0) ? null : randomUploadReportConfiguration(false);
            // ProjectDetails is built with false regardless of this call's flag, so its own arrays
            // can still be non-empty even when norecursives is true.
            s.ProjectDetails = randomProjectDetails(false);
            s.ToolUser = getRandomString();
            // Each FlashSessionInfo element is built with true, so arrays inside the elements come
            // out empty.
            int jFlashSessionInfosLength4 = (norecursives ? 0 : RandomGenerator.Next(0, 5));
            if ((jFlashSessionInfosLength4 > 0)) {
                s.FlashSessionInfos = new FlashSessionInfo[jFlashSessionInfosLength4];
                for (uint j = 0; (j < jFlashSessionInfosLength4); j = (j + 1)) {
                    s.FlashSessionInfos[j] = randomFlashSessionInfo(true);
                }
            }
            else {
                s.FlashSessionInfos = new FlashSessionInfo[0];
            }
            s.CustomID = getRandomString();
            s.ReturnContent = (RandomGenerator.Next(0, 2) == 1);
            s.FileName = getRandomString();
            return s;
        }
        /// <summary>
        /// The group holds only its SpecialData array. A call with norecursives true therefore
        /// returns a group with an empty array and nothing else.
        /// </summary>
        public static SpecialDataGroup randomSpecialDataGroup(bool norecursives = false) {
            var s = new SpecialDataGroup();
            int jSpecialDataLength5 = (norecursives ? 0 : RandomGenerator.Next(0, 5));
            if ((jSpecialDataLength5 > 0)) {
                s.SpecialData = new SpecialData[jSpecialDataLength5];
                for (uint j = 0; (j < jSpecialDataLength5); j = (j + 1)) {
                    s.SpecialData[j] = randomSpecialData(true);
                }
            }
            else {
                s.SpecialData = new SpecialData[0];
            }
            return s;
        }
        /// <summary>
        /// These fields are lower-case, unlike most record fields in this file. The assignments
        /// must match those names exactly.
        /// </summary>
        public static SpecialData randomSpecialData(bool norecursives = false) {
            var s = new SpecialData();
            s.name = getRandomString();
            s.content = getRandomString();
            s.textId = getRandomString();
            s.description = getRandomString();
            return s;
        }
        /// <summary>
        /// Error is optional and may be null, while FileInfo is always built, with false. FileName,
        /// FileInfo and Progress are set whether or not an Error is present.
        /// </summary>
        public static FileCopyResult randomFileCopyResult(bool norecursives = false) {
            var s = new FileCopyResult();
            s.FileName = getRandomString();
            // The same null-or-record pattern is used for every optional SdaError in this file. A
            // draw of 0 leaves the field null, and a draw of 1 builds the error with false.
            s.Error = (RandomGenerator.Next(0, 2) == 0) ? null : randomSdaError(false);
            s.FileInfo = randomFileInfo(false);
            s.Progress = RandomGenerator.Next(0, 50000);
            return s;
        }
        /// <summary>
        /// SrcFiles depends on norecursives, but TargetDirectory does not. Even a call with true
        /// can return a target directory whose nested content is populated.
        /// </summary>
        public static FileCopyConfig randomFileCopyConfig(bool norecursives = false) {
            var s = new FileCopyConfig();
            int jSrcFilesLength6 = (norecursives ? 0 : RandomGenerator.Next(0, 5));
            if ((jSrcFilesLength6 > 0)) {
                s.SrcFiles = new FileInfo[jSrcFilesLength6];
                for (uint j = 0; (j < jSrcFilesLength6); j = (j + 1)) {
                    // Source entries are built with true, whereas the single target directory
                    // below is built with false. As a result, the two directory-like values can
                    // differ in how deeply they are filled.
                    s.SrcFiles[j] = randomFileInfo(true);
                }
            }
            else {
                s.SrcFiles = new FileInfo[0];
            }
            // Always present and built with false, so its content is not limited by the caller's
            // flag.
            s.TargetDirectory = randomDirectoryInfo(false);
            // The five flags are drawn independently, so any combination can occur. For example,
            // overwrite can be false while cancelOnFirstError is true.
            s.overwrite = (RandomGenerator.Next(0, 2) == 1);
            s.isSrcRemote = (RandomGenerator.Next(0, 2) == 1);
            s.isTargetRemote = (RandomGenerator.Next(0, 2) == 1);
            s.cancelOnFirstError = (RandomGenerator.Next(0, 2) == 1);
            s.checksum = (RandomGenerator.Next(0, 2) == 1);
            return s;
        }
        /// <summary>
        /// Has the same shape as randomFileCopyConfig, but the sources are directories and a
        /// recursive flag takes the place of checksum. The flags are again drawn independently.
        /// </summary>
        public static DirectoryCopyConfig randomDirectoryCopyConfig(bool norecursives = false) {
            var s = new DirectoryCopyConfig();
            int jSrcDirectoriesLength7 = (norecursives ? 0 : RandomGenerator.Next(0, 5));
            if ((jSrcDirectoriesLength7 > 0)) {
                s.SrcDirectories = new DirectoryInfo[jSrcDirectoriesLength7];
                for (uint j = 0; (j < jSrcDirectoriesLength7); j = (j + 1)) {
                    s.SrcDirectories[j] = randomDirectoryInfo(true);
                }
            }
            else {
                s.SrcDirectories = new DirectoryInfo[0];
            }
            s.TargetDirectory = randomDirectoryInfo(false);
            s.overwrite = (RandomGenerator.Next(0, 2) == 1);
            s.isSrcRemote = (RandomGenerator.Next(0, 2) == 1);
            s.isTargetRemote = (RandomGenerator.Next(0, 2) == 1);
            s.cancelOnFirstError = (RandomGenerator.Next(0, 2) == 1);
            s.recursive = (RandomGenerator.Next(0, 2) == 1);
            return s;
        }
        /// <summary>
        /// FileSystemElement is always built with false, whether or not the optional Error is
        /// present, so a result can carry both an error and an element.
        /// </summary>
        public static DirectoryCopyResult randomDirectoryCopyResult(bool norecursives = false) {
            var s = new DirectoryCopyResult();
            s.Name = getRandomString();
            s.Error = (RandomGenerator.Next(0, 2) == 0) ? null : randomSdaError(false);
            s.FileSystemElement = randomFileSystemElement(false);
            return s;
        }
        /// <summary>
        /// UnlockHandle is a ulong taken from a draw with bound 500000, so it never uses the upper
        /// part of the ulong range. ServiceResults follows the array pattern.
        /// </summary>
        public static UnlockResult randomUnlockResult(bool norecursives = false) {
            var s = new UnlockResult();
            s.UnlockHandle = (((ulong)(RandomGenerator.Next(0, 500000))));
            int jServiceResultsLength8 = (norecursives ? 0 : RandomGenerator.Next(0, 5));
            if ((jServiceResultsLength8 > 0)) {
                s.ServiceResults = new ServiceResult[jServiceResultsLength8];
                for (uint j = 0; (j < jServiceResultsLength8); j = (j + 1)) {
                    s.ServiceResults[j] = randomServiceResult(true);
                }
            }
            else {
                s.ServiceResults = new ServiceResult[0];
            }
            return s;
        }
        /// <summary>
        /// Fills a large record whose only norecursives-dependent field is VehicleIdentifications.
        /// Two numeric arrays and many scalar fields are drawn on every call.
        /// </summary>
        public static DeviceInfo randomDeviceInfo(bool norecursives = false) {
            var s = new DeviceInfo();
            s.Address = getRandomString();
            s.VciPort = (((uint)(RandomGenerator.Next(0, 50000))));
            s.VciPortUdp = (((uint)(RandomGenerator.Next(0, 50000))));
            s.SdaVersion = getRandomString();
            s.PduApiVersion = getRandomString();
            s.ServerUpTime = (((uint)(RandomGenerator.Next(0, 50000))));
            s.RegistrationTime = getRandomString();
            s.SerialNumber = getRandomString();
            s.Capabilities = (((uint)(RandomGenerator.Next(0, 50000))));
            s.CosVersion = getRandomString();
            // The port array is not governed by norecursives. Its length is drawn with bound 1000
            // and each entry with bound 256, so a length draw of 3 yields three uint values, each
            // taken from a draw with bound 256.
            s.SdaServerPorts = new uint[RandomGenerator.Next(0, 1000)];
            for (int i = 0; i < s.SdaServerPorts.Length; i++) {
                s.SdaServerPorts[i] = (((uint)(RandomGenerator.Next(0, 256))));
            }
            s.FirmwareVersion = getRandomString();
            // Vehicle identifications follow the array pattern. Their elements are plain string
            // triples, so passing true to the element factory changes nothing inside them.
            int jVehicleIdentificationsLength9 = (norecursives ? 0 : RandomGenerator.Next(0, 5));
            if ((jVehicleIdentificationsLength9 > 0)) {
                s.VehicleIdentifications = new VehicleIdentificationResult[jVehicleIdentificationsLength9];
                for (uint j = 0; (j < jVehicleIdentificationsLength9); j = (j + 1)) {
                    s.VehicleIdentifications[j] = randomVehicleIdentificationResult(true);
                }
            }
            else {
                s.VehicleIdentifications = new VehicleIdentificationResult[0];
            }
            // RegistrationTimeLocal is a ulong drawn with bound 500000, while RegistrationTime
            // above is an independent random string. The two are not kept consistent with each
            // other.
            s.RegistrationTimeLocal = (((ulong)(RandomGenerator.Next(0, 500000))));
            s.EnableAutomaticSocketBridge = (RandomGenerator.Next(0, 2) == 1);
            s.StatusText = getRandomString();
            s.RemoteConnectionCount = (((uint)(RandomGenerator.Next(0, 50000))));
            s.VciConnectionStatus = getRandomString();
            s.Name = getRandomString();
            s.AccessPointId = getRandomString();
            return s;
        }
        /// <summary>
        /// A leaf record of three strings. DeviceInfo fills its identification array with these.
        /// </summary>
        public static VehicleIdentificationResult randomVehicleIdentificationResult(bool norecursives = false) {
            var s = new VehicleIdentificationResult();
            s.Vin = getRandomString();
            s.EntityId = getRandomString();
            s.GroupId = getRandomString();
            return s;
        }
        public static SystemInfo randomSystemInfo(bool norecursives = false) {
            var s = new SystemInfo();
            s.CosVersion = getRandomString();
            s.BuildNumber = getRandomString();
            s.OperatingSystemVersion = getRandomString();
            s.SerialNumber = getRandomString();
            s.OtxVersion = getRandomString();
            return s;
        }
        /// <summary>
        /// Mandatory is the only non-string field. URL and Path are independent random strings and
        /// are not made to agree with each other.
        /// </summary>
        public static UpdatePackageInfo randomUpdatePackageInfo(bool norecursives = false) {
            var s = new UpdatePackageInfo();
            s.Name = getRandomString();
            s.Version = getRandomString();
            s.Architecture = getRandomString();
            s.OperatingSystem = getRandomString();
            s.Mandatory = (RandomGenerator.Next(0, 2) == 1);
            s.URL = getRandomString();
            s.Path = getRandomString();
            return s;
        }
        /// <summary>
        /// Both ports are ushort values taken from draws with bound 50000, below the ushort limit.
        /// The handle is a ulong taken from a draw with bound 500000.
        /// </summary>
        public static SocketBridgeInfo randomSocketBridgeInfo(bool norecursives = false) {
            var s = new SocketBridgeInfo();
            s.clientPort = (((ushort)(RandomGenerator.Next(0, 50000))));
            s.serverPort = (((ushort)(RandomGenerator.Next(0, 50000))));
            s.serverHandle = (((ulong)(RandomGenerator.Next(0, 500000))));
            return s;
        }
        /// <summary>
        /// ServerConfig-style callers fill their address arrays with these. The Port is a uint,
        /// unlike the ushort ports in SocketBridgeInfo.
        /// </summary>
        public static ConnectionAddress randomConnectionAddress(bool norecursives = false) {
            var s = new ConnectionAddress();
            s.IpAddress = getRandomString();
            s.Port = (((uint)(RandomGenerator.Next(0, 50000))));
            return s;
        }
        /// <summary>
        /// When randomUpdateConfig calls this, it passes true, so DataBlocks is empty in every
        /// session generated there.
        /// </summary>
        public static FlashSessionConfig randomFlashSessionConfig(bool norecursives = false) {
            var s = new FlashSessionConfig();
            int jDataBlocksLength10 = (norecursives ? 0 : RandomGenerator.Next(0, 5));
            if ((jDataBlocksLength10 > 0)) {
                s.DataBlocks = new FlashDataBlockConfig[jDataBlocksLength10];
                for (uint j = 0; (j < jDataBlocksLength10); j = (j + 1)) {
                    s.DataBlocks[j] = randomFlashDataBlockConfig(true);
                }
            }
            else {
                s.DataBlocks = new FlashDataBlockConfig[0];
            }
            s.Name = getRandomString();
            return s;
        }
        public static FlashDataBlockConfig randomFlashDataBlockConfig(bool norecursives = false) {
            var s = new FlashDataBlockConfig();
            s.Name = getRandomString();
            s.ActiveFileName = getRandomString();
            return s;
        }
        /// <summary>
        /// Mask is a random string and both flags are independent. randomCopyConfig fills its
        /// Filters array with these.
        /// </summary>
        public static FileFilter randomFileFilter(bool norecursives = false) {
            var s = new FileFilter();
            s.Mask = getRandomString();
            s.Pass = (RandomGenerator.Next(0, 2) == 1);
            s.Recursive = (RandomGenerator.Next(0, 2) == 1);
            return s;
        }
        public static DirectoryMapping randomDirectoryMapping(bool norecursives = false) {
            var s = new DirectoryMapping();
            s.Name = getRandomString();
            s.Directory = getRandomString();
            return s;
        }
        /// <summary>
        /// Has seven record-array fields: Errors, FlashResults, PreFlashResults, PostFlashResults,
        /// PreCodingResults, PostCodingResults and CodingResults. Their lengths are drawn
        /// independently, in assignment order, so with norecursives true all seven are empty while
        /// the scalars and VariantIdentResult are still drawn.
        /// </summary>
        public static UpdateVehicleResult randomUpdateVehicleResult(bool norecursives = false) {
            var s = new UpdateVehicleResult();
            int jErrorsLength11 = (norecursives ? 0 : RandomGenerator.Next(0, 5));
            if ((jErrorsLength11 > 0)) {
                s.Errors = new SdaError[jErrorsLength11];
                for (uint j = 0; (j < jErrorsLength11); j = (j + 1)) {
                    s.Errors[j] = randomSdaError(true);
                }
            }
            else {
                s.Errors = new SdaError[0];
            }
            s.Target = getRandomString();
            s.EcuName = getRandomString();
            // The three ServiceResult-based arrays, together with the pre- and post-coding ones
            // further down, all use randomServiceResult with true. Only the field they land in
            // distinguishes them.
            int jFlashResultsLength12 = (norecursives ? 0 : RandomGenerator.Next(0, 5));
            if ((jFlashResultsLength12 > 0)) {
                s.FlashResults = new FlashResult[jFlashResultsLength12];
                for (uint j = 0; (j < jFlashResultsLength12); j = (j + 1)) {
                    s.FlashResults[j] = randomFlashResult(true);
                }
            }
            else {
                s.FlashResults = new FlashResult[0];
            }
            int jPreFlashResultsLength13 = (norecursives ? 0 : RandomGenerator.Next(0, 5));
            if ((jPreFlashResultsLength13 > 0)) {
                s.PreFlashResults = new ServiceResult[jPreFlashResultsLength13];
                for (uint j = 0; (j < jPreFlashResultsLength13); j = (j + 1)) {
                    s.PreFlashResults[j] = randomServiceResult(true);
                }
            }
            else {
                s.PreFlashResults = new ServiceResult[0];
            }
            int jPostFlashResultsLength14 = (norecursives ? 0 : RandomGenerator.Next(0, 5));
            if ((jPostFlashResultsLength14 > 0)) {
                s.PostFlashResults = new ServiceResult[jPostFlashResultsLength14];
                for (uint j = 0; (j < jPostFlashResultsLength14); j = (j + 1)) {
                    s.PostFlashResults[j] = randomServiceResult(true);
                }
            }
            else {
                s.PostFlashResults = new ServiceResult[0];
            }
            s.AccessKey = getRandomString();
            // Finished is drawn independently of the progress values below. A result can therefore
            // report Finished with any progress numbers, and the reverse.
            s.Finished = (RandomGenerator.Next(0, 2) == 1);
            s.UsedTime = (((uint)(RandomGenerator.Next(0, 50000))));
            s.ExecutionTime = (((ulong)(RandomGenerator.Next(0, 500000))));
            // The optional variant result is either null or built with false, and it sits between
            // the time fields and the coding arrays in draw order.
            s.VariantIdentResult = (RandomGenerator.Next(0, 2) == 0) ? null : randomVariantIdentResult(false);
            int jPreCodingResultsLength17 = (norecursives ? 0 : RandomGenerator.Next(0, 5));
            if ((jPreCodingResultsLength17 > 0)) {
                s.PreCodingResults = new ServiceResult[jPreCodingResultsLength17];
                for (uint j = 0; (j < jPreCodingResultsLength17); j = (j + 1)) {
                    s.PreCodingResults[j] = randomServiceResult(true);
                }
            }
            else {
                s.PreCodingResults = new ServiceResult[0];
            }
            int jPostCodingResultsLength18 = (norecursives ? 0 : RandomGenerator.Next(0, 5));
            if ((jPostCodingResultsLength18 > 0)) {
                s.PostCodingResults = new ServiceResult[jPostCodingResultsLength18];
                for (uint j = 0; (j < jPostCodingResultsLength18); j = (j + 1)) {
                    s.PostCodingResults[j] = randomServiceResult(true);
                }
            }
            else {
                s.PostCodingResults = new ServiceResult[0];
            }
            int jCodingResultsLength19 = (norecursives ? 0 : RandomGenerator.Next(0, 5));
            if ((jCodingResultsLength19 > 0)) {
                s.CodingResults = new ConfigRecord[jCodingResultsLength19];
                for (uint j = 0; (j < jCodingResultsLength19); j = (j + 1)) {
                    s.CodingResults[j] = randomConfigRecord(true);
                }
            }
            else {
                s.CodingResults = new ConfigRecord[0];
            }
            // The three progress counters are ushort values taken from draws with bound 50000.
            // They are not tied to a percentage scale or to one another.
            s.progressFlashing = (((ushort)(RandomGenerator.Next(0, 50000))));
            s.progressCoding = (((ushort)(RandomGenerator.Next(0, 50000))));
            s.progressVerification = (((ushort)(RandomGenerator.Next(0, 50000))));
            return s;
        }
        /// <summary>
        /// Error may be null. The four counters are independent uint values, so, for example,
        /// LockedCounter may exceed OpenCounter.
        /// </summary>
        public static TargetStatus randomTargetStatus(bool norecursives = false) {
            var s = new TargetStatus();
            s.Target = getRandomString();
            s.CurrentVariant = getRandomString();
            s.Error = (RandomGenerator.Next(0, 2) == 0) ? null : randomSdaError(false);
            s.OpenCounter = (((uint)(RandomGenerator.Next(0, 50000))));
            s.OnlineCounter = (((uint)(RandomGenerator.Next(0, 50000))));
            s.StartCommCounter = (((uint)(RandomGenerator.Next(0, 50000))));
            s.LockedCounter = (((uint)(RandomGenerator.Next(0, 50000))));
            s.LastSeenVariant = getRandomString();
            return s;
        }
        public static PhysicalLink randomPhysicalLink(bool norecursives = false) {
            var s = new PhysicalLink();
            s.Id = (((uint)(RandomGenerator.Next(0, 50000))));
            s.Name = getRandomString();
            return s;
        }
        /// <summary>
        /// Links are built with true, but PhysicalLink has only an Id and a Name, so the flag only
        /// decides whether the Links array is empty.
        /// </summary>
        public static PhysicalLinksOnModule randomPhysicalLinksOnModule(bool norecursives = false) {
            var s = new PhysicalLinksOnModule();
            s.Module = getRandomString();
            int jLinksLength20 = (norecursives ? 0 : RandomGenerator.Next(0, 5));
            if ((jLinksLength20 > 0)) {
                s.Links = new PhysicalLink[jLinksLength20];
                for (uint j = 0; (j < jLinksLength20); j = (j + 1)) {
                    s.Links[j] = randomPhysicalLink(true);
                }
            }
            else {
                s.Links = new PhysicalLink[0];
            }
            return s;
        }
        /// <summary>
        /// The four descriptive strings are always set, and Error is optionally added after them,
        /// so a class info can carry both a name and an error.
        /// </summary>
        public static FlashSessionsClassInfo randomFlashSessionsClassInfo(bool norecursives = false) {
            var s = new FlashSessionsClassInfo();
            s.Name = getRandomString();
            s.DisplayName = getRandomString();
            s.Description = getRandomString();
            s.DisplayNameId = getRandomString();
            s.Error = (RandomGenerator.Next(0, 2) == 0) ? null : randomSdaError(false);
            return s;
        }
        /// <summary>
        /// Every field is an independent random string, including the odometer-related ones, so no
        /// numeric format is implied by the generated values.
        /// </summary>
        public static VehicleData randomVehicleData(bool norecursives = false) {
            var s = new VehicleData();
            s.VIN = getRandomString();
            s.ODO = getRandomString();
            s.VehicleReportNumber = getRandomString();
            s.ModelRange = getRandomString();
            s.ODOEcu = getRandomString();
            s.ODOService = getRandomString();
            return s;
        }
        /// <summary>
        /// Success and Error are drawn independently. A result may report success together with an
        /// error, or failure with Error null.
        /// </summary>
        public static LoadDatabaseResult randomLoadDatabaseResult(bool norecursives = false) {
            var s = new LoadDatabaseResult();
            s.Path = getRandomString();
            s.Success = (RandomGenerator.Next(0, 2) == 1);
            s.Error = (RandomGenerator.Next(0, 2) == 0) ? null : randomSdaError(false);
            return s;
        }
        /// <summary>
        /// Both address byte arrays ignore norecursives. Each has a length drawn with bound 1000
        /// and entries drawn with bound 256, so their lengths need not match each other or any
        /// address size. DoIPInfo and TcpInfo are each optional and decided by separate draws.
        /// </summary>
        public static DoIPItem randomDoIPItem(bool norecursives = false) {
            var s = new DoIPItem();
            s.DestIp = new byte[RandomGenerator.Next(0, 1000)];
            for (int i = 0; i < s.DestIp.Length; i++) {
                s.DestIp[i] = (((byte)(RandomGenerator.Next(0, 256))));
            }
            s.SourcePort = (((ushort)(RandomGenerator.Next(0, 50000))));
            s.SourceIp = new byte[RandomGenerator.Next(0, 1000)];
            for (int i = 0; i < s.SourceIp.Length; i++) {
                s.SourceIp[i] = (((byte)(RandomGenerator.Next(0, 256))));
            }
            s.DestPort = (((ushort)(RandomGenerator.Next(0, 50000))));
            // The optional DoIPInfo draw happens before the optional TcpInfo draw, so all four
            // presence combinations, including both null, can occur.
            s.DoIPInfo = (RandomGenerator.Next(0, 2) == 0) ? null : randomDoIPInfo(false);
            s.TcpInfo = (RandomGenerator.Next(0, 2) == 0) ? null : randomTcpInfo(false);
            s.DataLength = (((uint)(RandomGenerator.Next(0, 50000))));
            return s;
        }
        /// <summary>
        /// Both addresses are uint values taken from draws with bound 50000. ProtocolVersion is
        /// cast to byte from a draw whose bound is 255.
        /// </summary>
        public static DoIPInfo randomDoIPInfo(bool norecursives = false) {
            var s = new DoIPInfo();
            s.SourceAddress = (((uint)(RandomGenerator.Next(0, 50000))));
            s.TargetAddress = (((uint)(RandomGenerator.Next(0, 50000))));
            s.ProtocolVersion = (((byte)(RandomGenerator.Next(0, 255))));
            return s;
        }
        public static TcpInfo randomTcpInfo(bool norecursives = false) {
            var s = new TcpInfo();
            s.SeqNumber = (((uint)(RandomGenerator.Next(0, 50000))));
            s.AckNumber = (((uint)(RandomGenerator.Next(0, 50000))));
            return s;
        }
        /// <summary>
        /// References is a string array with a length drawn with bound 5, so it may be empty but is
        /// never null. The optional Error is drawn after it.
        /// </summary>
        public static FileReferenceResult randomFileReferenceResult(bool norecursives = false) {
            var s = new FileReferenceResult();
            s.References = new string[RandomGenerator.Next(0, 5)];
            for (int i = 0; i < s.References.Length; i++) {
                s.References[i] = getRandomString();
            }
            s.Error = (RandomGenerator.Next(0, 2) == 0) ? null : randomSdaError(false);
            return s;
        }
        /// <summary>
        /// randomServerConfig always calls this with false. All five fields are independent random
        /// strings.
        /// </summary>
        public static TokenHandlerConfiguration randomTokenHandlerConfiguration(bool norecursives = false) {
            var s = new TokenHandlerConfiguration();
            s.Type = getRandomString();
            s.TokenHandlerUrl = getRandomString();
            s.AppId = getRandomString();
            s.AppSecret = getRandomString();
            s.AppAudience = getRandomString();
            return s;
        }
        /// <summary>
        /// Reached only from randomVehicleReportConfig, and only when its optional draw returns 1.
        /// Otherwise the upload configuration stays null there.
        /// </summary>
        public static UploadReportConfiguration randomUploadReportConfiguration(bool norecursives = false) {
            var s = new UploadReportConfiguration();
            s.UserNameId = getRandomString();
            s.UserName = getRandomString();
            s.UserPassword = getRandomString();
            s.SoapUrl = getRandomString();
            s.SoapAction = getRandomString();
            s.LanguageId = getRandomString();
            return s;
        }
        /// <summary>
        /// The outer limits are random strings with no numeric relation to each other. Each scale
        /// constraint, built with true, carries its own independent limits and IsComputed flag.
        /// </summary>
        public static ConstraintInfo randomConstraintInfo(bool norecursives = false) {
            var s = new ConstraintInfo();
            s.LowerLimit = getRandomString();
            s.UpperLimit = getRandomString();
            s.IsComputed = (RandomGenerator.Next(0, 2) == 1);
            int jScaleConstraintsLength21 = (norecursives ? 0 : RandomGenerator.Next(0, 5));
            if ((jScaleConstraintsLength21 > 0)) {
                s.ScaleConstraints = new ScaleConstraintInfo[jScaleConstraintsLength21];
                for (uint j = 0; (j < jScaleConstraintsLength21); j = (j + 1)) {
                    s.ScaleConstraints[j] = randomScaleConstraintInfo(true);
                }
            }
            else {
                s.ScaleConstraints = new ScaleConstraintInfo[0];
            }
            return s;
        }
        public static ScaleConstraintInfo randomScaleConstraintInfo(bool norecursives = false) {
            var s = new ScaleConstraintInfo();
            s.Name = getRandomString();
            s.DisplayName = getRandomString();
            s.Description = getRandomString();
            s.DisplayNameId = getRandomString();
            s.LowerLimit = getRandomString();
            s.UpperLimit = getRandomString();
            s.IsComputed = (RandomGenerator.Next(0, 2) == 1);
            return s;
        }
        /// <summary>
        /// Apart from TxPower, the signal fields are uint values taken from draws with bound 50000.
        /// They are not tied to realistic radio ranges.
        /// </summary>
        public static WLanSignalData randomWLanSignalData(bool norecursives = false) {
            var s = new WLanSignalData();
            s.ValidityFlag = (((uint)(RandomGenerator.Next(0, 50000))));
            s.ChannelNumber = (((uint)(RandomGenerator.Next(0, 50000))));
            s.ChannelFreq = (((uint)(RandomGenerator.Next(0, 50000))));
            s.ChannelWidth = (((uint)(RandomGenerator.Next(0, 50000))));
            s.TxPower = (RandomGenerator.Next(0, 500000) * RandomGenerator.Next(0, 500000));
            s.LinkSpeed = (((uint)(RandomGenerator.Next(0, 50000))));
            s.Rssi = (((uint)(RandomGenerator.Next(0, 50000))));
            s.Snr = (((uint)(RandomGenerator.Next(0, 50000))));
            s.Noise = (((uint)(RandomGenerator.Next(0, 50000))));
            // SigQuality is a short, so draws from 32768 up to the bound wrap to negative values
            // under C#'s default unchecked conversion. For example, a draw of 40000 becomes
            // -25536.
            s.SigQuality = (((short)(RandomGenerator.Next(0, 50000))));
            s.Ssid = getRandomString();
            return s;
        }
        /// <summary>
        /// The VCI ports here are ushort, while DeviceInfo uses uint for the same-named fields.
        /// Each cast matches its own field's type.
        /// </summary>
        public static BrokerInfo randomBrokerInfo(bool norecursives = false) {
            var s = new BrokerInfo();
            s.VciPort = (((ushort)(RandomGenerator.Next(0, 50000))));
            s.VciPortUdp = (((ushort)(RandomGenerator.Next(0, 50000))));
            s.PduApiVersion = getRandomString();
            s.SdaVersion = getRandomString();
            s.CosVersion = getRandomString();
            s.FirmwareVersion = getRandomString();
            s.UpTime = (((uint)(RandomGenerator.Next(0, 50000))));
            s.RegistrationTime = getRandomString();
            s.Status = getRandomString();
            s.RemoteConnectionCount = (((uint)(RandomGenerator.Next(0, 50000))));
            s.Name = getRandomString();
            return s;
        }
        /// <summary>
        /// Copy entries are built with true, so every entry in CopyConfigs has an empty Filters
        /// array. ChunkSize is an int draw that may be 0.
        /// </summary>
        public static PathCopyConfig randomPathCopyConfig(bool norecursives = false) {
            var s = new PathCopyConfig();
            int jCopyConfigsLength22 = (norecursives ? 0 : RandomGenerator.Next(0, 5));
            if ((jCopyConfigsLength22 > 0)) {
                s.CopyConfigs = new CopyConfig[jCopyConfigsLength22];
                for (uint j = 0; (j < jCopyConfigsLength22); j = (j + 1)) {
                    s.CopyConfigs[j] = randomCopyConfig(true);
                }
            }
            else {
                s.CopyConfigs = new CopyConfig[0];
            }
            s.IsSourceRemote = (RandomGenerator.Next(0, 2) == 1);
            s.IsTargetRemote = (RandomGenerator.Next(0, 2) == 1);
            s.CancelOnFirstError = (RandomGenerator.Next(0, 2) == 1);
            s.Checksum = (RandomGenerator.Next(0, 2) == 1);
            s.ChunkSize = RandomGenerator.Next(0, 50000);
            return s;
        }
        public static PathCopyResult randomPathCopyResult(bool norecursives = false) {
            var s = new PathCopyResult();
            s.Error = (RandomGenerator.Next(0, 2) == 0) ? null : randomSdaError(false);
            s.Progress = RandomGenerator.Next(0, 50000);
            // Unlike the entries in randomPathCopyConfig, this CopyConfig is built with false, so
            // its Filters array may be non-empty.
            s.CopyConfig = randomCopyConfig(false);
            return s;
        }
        /// <summary>
        /// The two flags and two paths are drawn before the filter array, and ZipBeforeCopy is
        /// drawn last. With norecursives true the length draw is skipped and Filters is empty.
        /// </summary>
        public static CopyConfig randomCopyConfig(bool norecursives = false) {
            var s = new CopyConfig();
            s.Overwrite = (RandomGenerator.Next(0, 2) == 1);
            s.Recursive = (RandomGenerator.Next(0, 2) == 1);
            s.SourcePath = getRandomString();
            s.TargetPath = getRandomString();
            int jFiltersLength23 = (norecursives ? 0 : RandomGenerator.Next(0, 5));
            if ((jFiltersLength23 > 0)) {
                s.Filters = new FileFilter[jFiltersLength23];
                for (uint j = 0; (j < jFiltersLength23); j = (j + 1)) {
                    s.Filters[j] = randomFileFilter(true);
                }
            }
            else {
                s.Filters = new FileFilter[0];
            }
            s.ZipBeforeCopy = (RandomGenerator.Next(0, 2) == 1);
            return s;
        }
        /// <summary>
        /// The URLs are random strings, not valid addresses. UseDefaultBrowser is the only flag.
        /// </summary>
        public static Oauth2Config randomOauth2Config(bool norecursives = false) {
            var s = new Oauth2Config();
            s.ServerUrl = getRandomString();
            s.ClientId = getRandomString();
            s.RedirectUrl = getRandomString();
            s.UseDefaultBrowser = (RandomGenerator.Next(0, 2) == 1);
            return s;
        }
        public static NameValue randomNameValue(bool norecursives = false) {
            var s = new NameValue();
            s.Name = getRandomString();
            s.Value = getRandomString();
            return s;
        }
        /// <summary>
        /// Error and Response are each optional and decided by separate draws. Started and Finished
        /// are independent, so a result may be finished without having started. Infos is a string
        /// array that is never null.
        /// </summary>
        public static WriteCodingResult randomWriteCodingResult(bool norecursives = false) {
            var s = new WriteCodingResult();
            s.Error = (RandomGenerator.Next(0, 2) == 0) ? null : randomSdaError(false);
            s.Progress = (((ushort)(RandomGenerator.Next(0, 50000))));
            s.Started = (RandomGenerator.Next(0, 2) == 1);
            s.Target = getRandomString();
            s.Response = (RandomGenerator.Next(0, 2) == 0) ? null : randomResponseResult(false);
            s.Finished = (RandomGenerator.Next(0, 2) == 1);
            s.Time = (((uint)(RandomGenerator.Next(0, 50000))));
            s.Infos = new string[RandomGenerator.Next(0, 5)];
            for (int i = 0; i < s.Infos.Length; i++) {
                s.Infos[i] = getRandomString();
            }
            return s;
        }
        /// <summary>
        /// Update entries are built with true, which empties their ConfigSessions and ConfigRecords
        /// arrays. Nesting therefore stops one level below this configuration.
        /// </summary>
        public static VehicleUpdateConfig randomVehicleUpdateConfig(bool norecursives = false) {
            var s = new VehicleUpdateConfig();
            int jUpdateConfigsLength24 = (norecursives ? 0 : RandomGenerator.Next(0, 5));
            if ((jUpdateConfigsLength24 > 0)) {
                s.UpdateConfigs = new UpdateConfig[jUpdateConfigsLength24];
                for (uint j = 0; (j < jUpdateConfigsLength24); j = (j + 1)) {
                    s.UpdateConfigs[j] = randomUpdateConfig(true);
                }
            }
            else {
                s.UpdateConfigs = new UpdateConfig[0];
            }
            s.ParallelLimit = (((uint)(RandomGenerator.Next(0, 50000))));
            s.VariantIdentificationAfterFlash = (RandomGenerator.Next(0, 2) == 1);
            s.CheckSessions = (RandomGenerator.Next(0, 2) == 1);
            s.VerifyCoding = (RandomGenerator.Next(0, 2) == 1);
            return s;
        }
        /// <summary>
        /// With norecursives false, this builds sessions whose DataBlocks are empty, because each
        /// session is built with true. ConfigRecords is filled through randomConfigRecord with
        /// true.
        /// </summary>
        public static UpdateConfig randomUpdateConfig(bool norecursives = false) {
            var s = new UpdateConfig();
            s.Target = getRandomString();
            int jConfigSessionsLength26 = (norecursives ? 0 : RandomGenerator.Next(0, 5));
            if ((jConfigSessionsLength26 > 0)) {
                s.ConfigSessions = new FlashSessionConfig[jConfigSessionsLength26];
                for (uint j = 0; (j < jConfigSessionsLength26); j = (j + 1)) {
                    s.ConfigSessions[j] = randomFlashSessionConfig(true);
                }
            }
            else {
                s.ConfigSessions = new FlashSessionConfig[0];
            }
            s.IgnorePriority = (RandomGenerator.Next(0, 2) == 1);
            int jConfigRecordsLength27 = (norecursives ? 0 : RandomGenerator.Next(0, 5));
            if ((jConfigRecordsLength27 > 0)) {
                s.ConfigRecords = new ConfigRecord[jConfigRecordsLength27];
                for (uint j = 0; (j < jConfigRecordsLength27); j = (j + 1)) {
                    s.ConfigRecords[j] = randomConfigRecord(true);
                }
            }
            else {
                s.ConfigRecords = new ConfigRecord[0];
            }
            s.ExpectedFlashVariant = getRandomString();
            s.ExpectedCodingVariant = getRandomString();
            return s;
        }
        /// <summary>
        /// The inputs field is lower-case, and its elements are built with true. CycleTime and
        /// IsCyclic are drawn independently, so a non-cyclic configuration can still carry a
        /// non-zero cycle time.
        /// </summary>
        public static ExecuteSequenceConfig randomExecuteSequenceConfig(bool norecursives = false) {
            var s = new ExecuteSequenceConfig();
            int jinputsLength28 = (norecursives ? 0 : RandomGenerator.Next(0, 5));
            if ((jinputsLength28 > 0)) {
                s.inputs = new ExecuteSequenceInput[jinputsLength28];
                for (uint j = 0; (j < jinputsLength28); j = (j + 1)) {
                    s.inputs[j] = randomExecuteSequenceInput(true);
                }
            }
            else {
                s.inputs = new ExecuteSequenceInput[0];
            }
            s.CycleTime = (((uint)(RandomGenerator.Next(0, 50000))));
            s.IsCyclic = (RandomGenerator.Next(0, 2) == 1);
            return s;
        }
    }
}
