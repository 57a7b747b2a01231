using System;

namespace Calrito.Sda
{
    /// <summary>
    ///  Wlan signal data related to the current Wifi signal.
    /// </summary>
    public class WLanSignalData : IComparable
    {
        /// <summary>
        ///  SSID of the WLAN signal data (separated by ";").
        /// </summary>
        public string Ssid { get; set; } = "";

        /// <summary>
        ///  WLAN signal type.
        /// </summary>
        public WLanType Type { get; set; }

        /// <summary>
        ///  Validity flag for the WLAN signal data.
        /// </summary>
        public uint ValidityFlag { get; set; }

        /// <summary>
        ///  Wifi channel number.
        /// </summary>
        public uint ChannelNumber { get; set; }

        /// <summary>
        ///  Wifi channel frequency.
        /// </summary>
        public uint ChannelFreq { get; set; }

        /// <summary>
        ///  Wifi channel width.
        /// </summary>
        public uint ChannelWidth { get; set; }

        /// <summary>
        ///  Wifi transmit power.
        /// </summary>
        public double TxPower { get; set; }

        /// <summary>
        ///  Wifi link speed.
        /// </summary>
        public uint LinkSpeed { get; set; }

        /// <summary>
        ///  Wifi Received Signal Strength Indicator (RSSI).
        /// </summary>
        public uint Rssi { get; set; }

        /// <summary>
        ///  Wifi Signal-to-Noise Ratio (SNR).
        /// </summary>
        public uint Snr { get; set; }

        /// <summary>
        ///  Wifi  noise determination.
        /// </summary>
        public uint Noise { get; set; }

        /// <summary>
        ///  Wifi signal quality.
        /// </summary>
        public short SigQuality { get; set; }

        /// <summary>
        /// Orders signal readings field by field and returns only -1, 0 or 1. A null argument
        /// returns 1, so instances sort after null. An object that is neither a WLanSignalData nor
        /// a derived type throws a plain System.Exception. The sequence of checks below is the sort
        /// priority, from Type first to Ssid last, so reordering them changes how sorted
        /// collections come out.
        /// </summary>
        public virtual int CompareTo(Object obj)
        {
            if (obj == null)
            {
                return 1;
            }

            WLanSignalData tmp = obj as WLanSignalData;
            if (tmp == null)
            {
                // Array.Sort and List.Sort report this wrapped in an InvalidOperationException, so
                // a collection mixing types fails as a whole.
                throw new Exception("Cannot compare these items!");
            }

            int num;

            // Enum values compare by their underlying numeric value, not by name.
            num = this.Type.CompareTo(tmp.Type);
            if (0 != num)
            {
                if (0 > num)
                {
                    return -1;
                }

                return 1;
            }

            num = this.ValidityFlag.CompareTo(tmp.ValidityFlag);
            if (0 != num)
            {
                if (0 > num)
                {
                    return -1;
                }

                return 1;
            }

            num = this.ChannelNumber.CompareTo(tmp.ChannelNumber);
            if (0 != num)
            {
                if (0 > num)
                {
                    return -1;
                }

                return 1;
            }

            num = this.ChannelFreq.CompareTo(tmp.ChannelFreq);
            if (0 != num)
            {
                if (0 > num)
                {
                    return -1;
                }

                return 1;
            }

            num = this.ChannelWidth.CompareTo(tmp.ChannelWidth);
            if (0 != num)
            {
                if (0 > num)
                {
                    return -1;
                }

                return 1;
            }

            num = this.LinkSpeed.CompareTo(tmp.LinkSpeed);
            if (0 != num)
            {
                if (0 > num)
                {
                    return -1;
                }

                return 1;
            }

            num = this.Rssi.CompareTo(tmp.Rssi);
            if (0 != num)
            {
                if (0 > num)
                {
                    return -1;
                }

                return 1;
            }

            num = this.Snr.CompareTo(tmp.Snr);
            if (0 != num)
            {
                if (0 > num)
                {
                    return -1;
                }

                return 1;
            }

            num = this.Noise.CompareTo(tmp.Noise);
            if (0 != num)
            {
                if (0 > num)
                {
                    return -1;
                }

                return 1;
            }

            // Ssid is compared last, as one culture-sensitive string even when it holds several
            // names separated by ";". Listing the same names in another order changes the result.
            // A null Ssid on this side throws, while null only on the other side gives 1.
            num = this.Ssid.CompareTo(tmp.Ssid);
            if (0 != num)
            {
                // String comparisons may return any negative or positive number. Every branch
                // clamps the result to -1 or 1, so callers only ever see the three values.
                if (0 > num)
                {
                    return -1;
                }

                return 1;
            }

            return 0;
        }
    }
    /// <summary>
    ///  Detailed information about the broker
    /// </summary>
    public class BrokerInfo : IComparable
    {
        /// <summary>
        ///  PDUAPI version
        /// </summary>
        public string PduApiVersion { get; set; } = "";

        /// <summary>
        ///  SDA version
        /// </summary>
        public string SdaVersion { get; set; } = "";

        /// <summary>
        ///  COS version
        /// </summary>
        public string CosVersion { get; set; } = "";

        /// <summary>
        ///  Firmware version
        /// </summary>
        public string FirmwareVersion { get; set; } = "";

        /// <summary>
        ///  VCI port on which VCI remote-API connections are accepted, i.e. normal mode for SDA over WiFi (UDP) commands
        /// </summary>
        public ushort VciPort { get; set; }

        /// <summary>
        ///  VCI P2P port on which incoming connections are accepted in P2P mode
        /// </summary>
        public ushort VciPortUdp { get; set; }

        /// <summary>
        ///  Uptime in seconds
        /// </summary>
        public uint UpTime { get; set; }

        /// <summary>
        ///  Timestamp when broker registered (start timestamp, formatted as in FileInfo.LastTimeWriteUTC)
        /// </summary>
        public string RegistrationTime { get; set; } = "";

        /// <summary>
        ///  The broker's status text
        /// </summary>
        public string Status { get; set; } = "";

        /// <summary>
        ///  Count of current remote connections
        /// </summary>
        public uint RemoteConnectionCount { get; set; }

        /// <summary>
        ///  The broker name, e.g. &quot;VgS0009305-SN23001630&quot;
        /// </summary>
        public string Name { get; set; } = "";

        /// <summary>
        /// Same contract as WLanSignalData: a null argument gives 1, another type throws, and the
        /// result is -1, 0 or 1. The four version strings take priority over UpTime,
        /// RegistrationTime, Status, connection count and Name, in that order.
        /// </summary>
        public virtual int CompareTo(Object obj)
        {
            if (obj == null)
            {
                return 1;
            }

            BrokerInfo tmp = obj as BrokerInfo;
            if (tmp == null)
            {
                throw new Exception("Cannot compare these items!");
            }

            int num;

            // Versions are compared as culture-sensitive text, not as numbers, so "10.0" sorts
            // before "9.0" because '1' precedes '9'. Equal PDU API versions fall through to
            // SdaVersion, then CosVersion, then FirmwareVersion.
            num = this.PduApiVersion.CompareTo(tmp.PduApiVersion);
            if (0 != num)
            {
                if (0 > num)
                {
                    return -1;
                }

                return 1;
            }

            num = this.SdaVersion.CompareTo(tmp.SdaVersion);
            if (0 != num)
            {
                if (0 > num)
                {
                    return -1;
                }

                return 1;
            }

            num = this.CosVersion.CompareTo(tmp.CosVersion);
            if (0 != num)
            {
                if (0 > num)
                {
                    return -1;
                }

                return 1;
            }

            num = this.FirmwareVersion.CompareTo(tmp.FirmwareVersion);
            if (0 != num)
            {
                if (0 > num)
                {
                    return -1;
                }

                return 1;
            }

            // UpTime is checked before RegistrationTime, so two brokers with equal versions are
            // ordered by uptime even when their registration times differ.
            num = this.UpTime.CompareTo(tmp.UpTime);
            if (0 != num)
            {
                if (0 > num)
                {
                    return -1;
                }

                return 1;
            }

            // RegistrationTime is compared as text, so its order follows the characters of the
            // stored string rather than a parsed point in time.
            num = this.RegistrationTime.CompareTo(tmp.RegistrationTime);
            if (0 != num)
            {
                if (0 > num)
                {
                    return -1;
                }

                return 1;
            }

            num = this.Status.CompareTo(tmp.Status);
            if (0 != num)
            {
                if (0 > num)
                {
                    return -1;
                }

                return 1;
            }

            num = this.RemoteConnectionCount.CompareTo(tmp.RemoteConnectionCount);
            if (0 != num)
            {
                if (0 > num)
                {
                    return -1;
                }

                return 1;
            }

            num = this.Name.CompareTo(tmp.Name);
            if (0 != num)
            {
                if (0 > num)
                {
                    return -1;
                }

                return 1;
            }

            return 0;
        }
    }
    /// <summary>
    ///  Copy configuration
    /// </summary>
    public class PathCopyConfig : IComparable
    {
        /// <summary>
        ///  Collection of CopyConfig to be copied. Supports wildcards at the end of file name.
        /// </summary>
        public CopyConfig[] CopyConfigs { get; set; }

        /// <summary>
        ///  True if source is remote (on the client side), false otherwise
        /// </summary>
        public bool IsSourceRemote { get; set; }

        /// <summary>
        ///  True if target is remote (on the client side), false otherwise
        /// </summary>
        public bool IsTargetRemote { get; set; }

        /// <summary>
        ///  Cancel the operation on the first encountered error
        /// </summary>
        public bool CancelOnFirstError { get; set; }

        /// <summary>
        ///  Verify copied data through checksum.
        /// </summary>
        public bool Checksum { get; set; }

        /// <summary>
        ///  Specifies the size of the chunks to be transfered
        /// </summary>
        public int ChunkSize { get; set; }

        /// <summary>
        /// A null argument returns 1 and another type throws. CopyConfigs decides first, then the
        /// four flags, with false sorting before true.
        /// </summary>
        public virtual int CompareTo(Object obj)
        {
            if (obj == null)
            {
                return 1;
            }

            PathCopyConfig tmp = obj as PathCopyConfig;
            if (tmp == null)
            {
                throw new Exception("Cannot compare these items!");
            }

            int num;
            // A null CopyConfigs sorts before any array, including an empty one.
            if (this.CopyConfigs == null)
            {
                 if (tmp.CopyConfigs != null)
                {
                    return -1;
                }
            }
            else
            {
                if (tmp.CopyConfigs == null)
                {
                    return 1;
                }

                // Length is compared before any element, so a shorter array always sorts first
                // whatever its contents. Two configs against one gives 1 even if the single
                // element would sort after both. Two null arrays count as equal and the comparison
                // moves on to IsSourceRemote.
                num = this.CopyConfigs.Length.CompareTo(tmp.CopyConfigs.Length);
                if (0 != num)
                {
                    if (0 > num)
                    {
                        return -1;
                    }

                    return 1;
                }

                for (int i = 0; i < this.CopyConfigs.Length; i++)
                {
                    // Each element goes through CopyConfig.CompareTo. A null element in this array
                    // throws NullReferenceException, while a null element only in the other array
                    // makes that position compare as 1.
                    int elementResult = this.CopyConfigs[i].CompareTo(tmp.CopyConfigs[i]);
                    if (0 != elementResult)
                    {
                        if (0 > elementResult)
                        {
                            return -1;
                        }

                        return 1;
                    }
                }
            }

            // bool.CompareTo puts false before true, so a local source sorts before a remote one
            // when everything earlier is equal.
            num = this.IsSourceRemote.CompareTo(tmp.IsSourceRemote);
            if (0 != num)
            {
                if (0 > num)
                {
                    return -1;
                }

                return 1;
            }

            num = this.IsTargetRemote.CompareTo(tmp.IsTargetRemote);
            if (0 != num)
            {
                if (0 > num)
                {
                    return -1;
                }

                return 1;
            }

            num = this.CancelOnFirstError.CompareTo(tmp.CancelOnFirstError);
            if (0 != num)
            {
                if (0 > num)
                {
                    return -1;
                }

                return 1;
            }

            num = this.Checksum.CompareTo(tmp.Checksum);
            if (0 != num)
            {
                if (0 > num)
                {
                    return -1;
                }

                return 1;
            }

            return 0;
        }
    }
    /// <summary>
    ///  Result of a copy operation
    /// </summary>
    public class PathCopyResult : IComparable
    {
        /// <summary>
        ///  State about how the copy operation has finished.
        /// </summary>
        public ExecutionState ExecutionState { get; set; }

        /// <summary>
        ///  Error info if the copy operation did not succeed. 
        ///  Only valid if the State is Error.
        /// </summary>
        public SdaError Error { get; set; }

        /// <summary>
        ///  Total progress of operation in percent (0..100).
        /// </summary>
        public int Progress { get; set; }

        /// <summary>
        ///  The copy configuration for which an error occurred
        /// </summary>
        public CopyConfig CopyConfig { get; set; }

        /// <summary>
        /// Orders copy results by ExecutionState, then Error, then CopyConfig. A null argument
        /// gives 1 and another type throws.
        /// </summary>
        public virtual int CompareTo(Object obj)
        {
            if (obj == null)
            {
                return 1;
            }

            PathCopyResult tmp = obj as PathCopyResult;
            if (tmp == null)
            {
                throw new Exception("Cannot compare these items!");
            }

            int num;

            num = this.ExecutionState.CompareTo(tmp.ExecutionState);
            if (0 != num)
            {
                if (0 > num)
                {
                    return -1;
                }

                return 1;
            }

            // A missing Error sorts before a present one, and two missing errors count as equal.
            // SdaError's own ordering is used only when both are present.
            if (this.Error == null)
            {
                 if (tmp.Error != null)
                {
                    return -1;
                }
            }
            else
            {
                if (tmp.Error == null)
                {
                    return 1;
                }

                num = this.Error.CompareTo(tmp.Error);
                if (0 != num)
                {
                    if (0 > num)
                    {
                        return -1;
                    }

                    return 1;
                }
            }

            // CopyConfig follows the same rule as Error: null first, both null equal, otherwise
            // CopyConfig.CompareTo decides.
            if (this.CopyConfig == null)
            {
                 if (tmp.CopyConfig != null)
                {
                    return -1;
                }
            }
            else
            {
                if (tmp.CopyConfig == null)
                {
                    return 1;
                }

                num = this.CopyConfig.CompareTo(tmp.CopyConfig);
                if (0 != num)
                {
                    if (0 > num)
                    {
                        return -1;
                    }

                    return 1;
                }
            }

            return 0;
        }
    }
    /// <summary>
    ///  Specifies the source files and target folders
    /// </summary>
    public class CopyConfig : IComparable
    {
        /// <summary>
        ///  The source file or folder path to be copied
        /// </summary>
        public string SourcePath { get; set; } = "";

        /// <summary>
        ///  The target folder path 
        /// </summary>
        public string TargetPath { get; set; } = "";

        /// <summary>
        ///  True if existing files should be overwritten
        /// </summary>
        public bool Overwrite { get; set; }

        /// <summary>
        ///  True if all subfolders should be copied recursively
        /// </summary>
        public bool Recursive { get; set; }

        /// <summary>
        ///  Optional filters for sub folders and files to be copied. 
        ///  No filter means that all sub folders and files are considered.
        /// </summary>
        public FileFilter[] Filters { get; set; }

        /// <summary>
        ///  Set to true, if the files ins(Source folder should be compressed to a zip file first, 
		///         transfered as a zip file to the target machine and then decompressed there.
		///         Default value is false.
        /// </summary>
        public bool ZipBeforeCopy { get; set; }

        /// <summary>
        /// The flags come before the paths, so a config with Overwrite false sorts before one with
        /// Overwrite true whatever its paths. A null argument gives 1 and another type throws.
        /// </summary>
        public virtual int CompareTo(Object obj)
        {
            if (obj == null)
            {
                return 1;
            }

            CopyConfig tmp = obj as CopyConfig;
            if (tmp == null)
            {
                throw new Exception("Cannot compare these items!");
            }

            int num;

            num = this.Overwrite.CompareTo(tmp.Overwrite);
            if (0 != num)
            {
                if (0 > num)
                {
                    return -1;
                }

                return 1;
            }

            num = this.Recursive.CompareTo(tmp.Recursive);
            if (0 != num)
            {
                if (0 > num)
                {
                    return -1;
                }

                return 1;
            }

            // Paths compare as culture-sensitive strings, so "C:\a" and "c:/a" are not equal. A
            // null path on this side throws, while null only on the other side gives 1.
            num = this.SourcePath.CompareTo(tmp.SourcePath);
            if (0 != num)
            {
                if (0 > num)
                {
                    return -1;
                }

                return 1;
            }

            num = this.TargetPath.CompareTo(tmp.TargetPath);
            if (0 != num)
            {
                if (0 > num)
                {
                    return -1;
                }

				return 1;
			}

            if (this.Filters == null)
            {
                 if (tmp.Filters != null)
                {
                    return -1;
                }
            }
            else
            {
                if (tmp.Filters == null)
                {
                    return 1;
                }

                // Filters follow the same rule as CopyConfigs in PathCopyConfig. A null array
                // sorts first, then length decides, then elements in index order.
                num = this.Filters.Length.CompareTo(tmp.Filters.Length);
                if (0 != num)
                {
                    if (0 > num)
                    {
                        return -1;
                    }

                    return 1;
                }

                for (int i = 0; i < this.Filters.Length; i++)
                {
                    // Elements are compared through FileFilter.CompareTo. A null element in this
                    // array throws NullReferenceException.
                    int elementResult = this.Filters[i].CompareTo(tmp.Filters[i]);
                    if (0 != elementResult)
                    {
                        if (0 > elementResult)
                        {
                            return -1;
                        }

                        return 1;
                    }
                }
            }

            num = this.ZipBeforeCopy.CompareTo(tmp.ZipBeforeCopy);
            if (0 != num)
            {
                if (0 > num)
                {
                    return -1;
                }

                return 1;
            }

            return 0;
        }
    }
    /// <summary>
    ///  Oauth2 configuration
    /// </summary>
    public class Oauth2Config : IComparable
    {
        /// <summary>
        ///  URL of the console's OAuth2 HTTP server
        /// </summary>
        public string ServerUrl { get; set; } = "";

        /// <summary>
        ///  Client identification (arbitrary string determined by the user)
        /// </summary>
        public string ClientId { get; set; } = "";

        /// <summary>
        ///  Redirect URL after successful login (arbitrary string determined by the user)
        /// </summary>
        public string RedirectUrl { get; set; } = "";

        /// <summary>
        ///  Set true to use the system default browser for OAuth2 authentication
        /// </summary>
        public bool UseDefaultBrowser { get; set; }

        /// <summary>
        /// The three strings are checked in order ServerUrl, ClientId and RedirectUrl, then
        /// UseDefaultBrowser with false first. A null argument gives 1 and another type throws.
        /// </summary>
        public virtual int CompareTo(Object obj)
        {
            if (obj == null)
            {
                return 1;
            }

            Oauth2Config tmp = obj as Oauth2Config;
            if (tmp == null)
            {
                throw new Exception("Cannot compare these items!");
            }

            int num;

            // URLs compare as plain culture-sensitive text, so a trailing slash alone makes two
            // otherwise identical server URLs unequal.
            num = this.ServerUrl.CompareTo(tmp.ServerUrl);
            if (0 != num)
            {
                if (0 > num)
                {
                    return -1;
                }

                return 1;
            }

            num = this.ClientId.CompareTo(tmp.ClientId);
            if (0 != num)
            {
                if (0 > num)
                {
                    return -1;
                }

                return 1;
            }

            num = this.RedirectUrl.CompareTo(tmp.RedirectUrl);
            if (0 != num)
            {
                if (0 > num)
                {
                    return -1;
                }

                return 1;
            }

            num = this.UseDefaultBrowser.CompareTo(tmp.UseDefaultBrowser);
            if (0 != num)
            {
                if (0 > num)
                {
                    return -1;
                }

                return 1;
            }

            return 0;
        }
    }
    /// <summary>
    ///  Generic name-value pair
    /// </summary>
    public class NameValue : IComparable
    {
        /// <summary>
        ///  Property / Parameter name
        /// </summary>
        public string Name { get; set; } = "";

        /// <summary>
        ///  Property / Parameter value
        /// </summary>
        public string Value { get; set; } = "";

        /// <summary>
        /// Name decides first, then Value. Two pairs are equal only when both strings compare
        /// equal. A null argument gives 1 and another type throws.
        /// </summary>
        public virtual int CompareTo(Object obj)
        {
            if (obj == null)
            {
                return 1;
            }

            NameValue tmp = obj as NameValue;
            if (tmp == null)
            {
                throw new Exception("Cannot compare these items!");
            }

            int num;

            num = this.Name.CompareTo(tmp.Name);
            if (0 != num)
            {
                if (0 > num)
                {
                    return -1;
                }

                return 1;
            }

            num = this.Value.CompareTo(tmp.Value);
            if (0 != num)
            {
                if (0 > num)
                {
                    return -1;
                }

                return 1;
            }

            return 0;
        }
    }
    /// <summary>
    ///  Write coding result
    /// </summary>
    public class WriteCodingResult : IComparable
    {
        /// <summary>
        ///  Error info
        /// </summary>
        public SdaError Error { get; set; }

        /// <summary>
        ///  Operation progress
        /// </summary>
        public ushort Progress { get; set; }

        /// <summary>
        ///  Indicates whether Progress state machine has been started or not. Used to be able to detect transition to completion state.
        /// </summary>
        public bool Started { get; set; }

        /// <summary>
        ///  Raw target response buffer
        /// </summary>
        public ResponseResult Response { get; set; }

        /// <summary>
        ///  Success flag. True only if operation was fully completed. Implies Started == true.
        /// </summary>
        public bool Finished { get; set; }

        /// <summary>
        ///  Overall coding operation runtime
        /// </summary>
        public uint Time { get; set; }

        /// <summary>
        ///  Additional information about the overall operation result. One info line contains key value pairs, separated by &quot;;&quot;, e.g, &quot;Key1=Value1, Key2=Value2&quot;
        /// </summary>
        public string[] Infos { get; set; }

        /// <summary>
        ///  Name of the target for which result is valid (e.g. &quot;local&quot;, &quot;DEVICEUNIT_&quot;, &quot;BCM1-442-13&quot;)
        /// </summary>
        public string Target { get; set; } = "";

        /// <summary>
        /// Order is Error, Started, Target, Response, Finished, Time, then Infos. Because Started
        /// is checked before Target, a result not yet started sorts before any started one
        /// regardless of target.
        /// </summary>
        public virtual int CompareTo(Object obj)
        {
            if (obj == null)
            {
                return 1;
            }

            WriteCodingResult tmp = obj as WriteCodingResult;
            if (tmp == null)
            {
                throw new Exception("Cannot compare these items!");
            }

            int num;
            // A missing Error sorts first, and two missing errors count as equal.
            if (this.Error == null)
            {
                 if (tmp.Error != null)
                {
                    return -1;
                }
            }
            else
            {
                if (tmp.Error == null)
                {
                    return 1;
                }

                num = this.Error.CompareTo(tmp.Error);
                if (0 != num)
                {
                    if (0 > num)
                    {
                        return -1;
                    }

                    return 1;
                }
            }

            num = this.Started.CompareTo(tmp.Started);
            if (0 != num)
            {
                if (0 > num)
                {
                    return -1;
                }

                return 1;
            }

            num = this.Target.CompareTo(tmp.Target);
            if (0 != num)
            {
                if (0 > num)
                {
                    return -1;
                }

                return 1;
            }

            // Response follows the same null rule, and ResponseResult's own ordering applies when
            // both are present.
            if (this.Response == null)
            {
                 if (tmp.Response != null)
                {
                    return -1;
                }
            }
            else
            {
                if (tmp.Response == null)
                {
                    return 1;
                }

                num = this.Response.CompareTo(tmp.Response);
                if (0 != num)
                {
                    if (0 > num)
                    {
                        return -1;
                    }

                    return 1;
                }
            }

            num = this.Finished.CompareTo(tmp.Finished);
            if (0 != num)
            {
                if (0 > num)
                {
                    return -1;
                }

                return 1;
            }

            num = this.Time.CompareTo(tmp.Time);
            if (0 != num)
            {
                if (0 > num)
                {
                    return -1;
                }

                return 1;
            }

            // A null Infos sorts before any array. Otherwise length decides before the lines do,
            // so one info line always sorts before two.
            if (this.Infos == null)
            {
                 if (tmp.Infos != null)
                {
                    return -1;
                }
            }
            else
            {
                if (tmp.Infos == null)
                {
                    return 1;
                }

                num = this.Infos.Length.CompareTo(tmp.Infos.Length);
                if (0 != num)
                {
                    if (0 > num)
                    {
                        return -1;
                    }

                    return 1;
                }

                for (int i = 0; i < this.Infos.Length; i++)
                {
                    // Info lines are compared one by one with culture-sensitive String.CompareTo.
                    // A null line in this array throws NullReferenceException. A null line only in
                    // the other array gives 1, because any string compares greater than null.
                    int elementResult = this.Infos[i].CompareTo(tmp.Infos[i]);
                    if (0 != elementResult)
                    {
                        if (0 > elementResult)
                        {
                            return -1;
                        }

                        return 1;
                    }
                }
            }

            return 0;
        }
    }
    /// <summary>
    ///  A configuration describing a flashing process to a multi ECU vehicle system
    /// </summary>
    public class VehicleUpdateConfig : IComparable
    {
        /// <summary>
        ///  A enumeration specifying the current stage for the vehicle flash operation
        /// </summary>
        public VehicleUpdateStage Stage { get; set; } = VehicleUpdateStage.Flash;

        /// <summary>
        ///  Collection of updates for each targets in the system
        /// </summary>
        public UpdateConfig[] UpdateConfigs { get; set; }

        /// <summary>
        ///  Limit of parallel executed flashing processes (Value == 0 means no limit)
        /// </summary>
        public uint ParallelLimit { get; set; }

        /// <summary>
        ///  Verify flashed variant after normal mode operation
        /// </summary>
        public bool VariantIdentificationAfterFlash { get; set; }

        /// <summary>
        ///  Check consistency of mandatory sessions (typically programming session) of all ecus in a configuration concurrently
        /// </summary>
        public bool CheckSessions { get; set; }

        /// <summary>
        ///  Check coding against prepared configuration in SystemVerifyInstallation stage
        /// </summary>
        public bool VerifyCoding { get; set; }

        /// <summary>
        ///  Ecu sorting strategy for dependency resolution
        /// </summary>
        public EcuConfigurationSorting Sorting { get; set; }

        /// <summary>
        /// UpdateConfigs is compared before Stage even though Stage is declared first, so a plan
        /// with fewer ECU entries sorts first whatever its stage. A null argument returns 1,
        /// another type throws, and the result is only -1, 0 or 1.
        /// </summary>
        public virtual int CompareTo(Object obj)
        {
            if (obj == null)
            {
                return 1;
            }

            VehicleUpdateConfig tmp = obj as VehicleUpdateConfig;
            if (tmp == null)
            {
                throw new Exception("Cannot compare these items!");
            }

            int num;
            // A null UpdateConfigs sorts before any array and two nulls count as equal. Otherwise
            // length decides, then elements in index order.
            if (this.UpdateConfigs == null)
            {
                 if (tmp.UpdateConfigs != null)
                {
                    return -1;
                }
            }
            else
            {
                if (tmp.UpdateConfigs == null)
                {
                    return 1;
                }

                num = this.UpdateConfigs.Length.CompareTo(tmp.UpdateConfigs.Length);
                if (0 != num)
                {
                    if (0 > num)
                    {
                        return -1;
                    }

                    return 1;
                }

                for (int i = 0; i < this.UpdateConfigs.Length; i++)
                {
                    // Each element goes through UpdateConfig.CompareTo below. A null element in
                    // this array throws NullReferenceException, and a null element only in the
                    // other array yields 1.
                    int elementResult = this.UpdateConfigs[i].CompareTo(tmp.UpdateConfigs[i]);
                    if (0 != elementResult)
                    {
                        if (0 > elementResult)
                        {
                            return -1;
                        }

                        return 1;
                    }
                }
            }

            // Stage defaults to Flash, so two freshly created configs tie here and fall through to
            // ParallelLimit.
            num = this.Stage.CompareTo(tmp.Stage);
            if (0 != num)
            {
                if (0 > num)
                {
                    return -1;
                }

                return 1;
            }

            // Zero means no limit but compares as the smallest value, so an unlimited plan sorts
            // before one limited to 1 or 4.
            num = this.ParallelLimit.CompareTo(tmp.ParallelLimit);
            if (0 != num)
            {
                if (0 > num)
                {
                    return -1;
                }

                return 1;
            }

            num = this.VariantIdentificationAfterFlash.CompareTo(tmp.VariantIdentificationAfterFlash);
            if (0 != num)
            {
                if (0 > num)
                {
                    return -1;
                }

                return 1;
            }

            num = this.CheckSessions.CompareTo(tmp.CheckSessions);
            if (0 != num)
            {
                if (0 > num)
                {
                    return -1;
                }

                return 1;
            }

            num = this.VerifyCoding.CompareTo(tmp.VerifyCoding);
            if (0 != num)
            {
                if (0 > num)
                {
                    return -1;
                }

                return 1;
            }

            num = this.Sorting.CompareTo(tmp.Sorting);
            if (0 != num)
            {
                if (0 > num)
                {
                    return -1;
                }

                return 1;
            }

            return 0;
        }
    }
    /// <summary>
    ///  A configuration describing a flashing process to one single ECU
    /// </summary>
    public class UpdateConfig : IComparable
    {
        /// <summary>
        ///  The name of the target (e.g. &quot;local&quot;, &quot;DEVICEUNIT_&quot;, &quot;BCM1-442-13&quot;)
        /// </summary>
        public string Target { get; set; } = "";

        /// <summary>
        ///  Collection of flash sessions to be performed on the target
        /// </summary>
        public FlashSessionConfig[] ConfigSessions { get; set; }

        /// <summary>
        ///  Whether flashing should take place independently of the ECU flash priority
        /// </summary>
        public bool IgnorePriority { get; set; }

        /// <summary>
        ///  Collection of records that need to be written to the targets memory
        /// </summary>
        public ConfigRecord[] ConfigRecords { get; set; }

        /// <summary>
        ///  Expected flash variant on target. Must be provided if ECU flash should be skipped depending on current and target flash variant.
        /// </summary>
        public string ExpectedFlashVariant { get; set; } = "";

        /// <summary>
        ///  Expected coding variant on target. Must be provided if ECU coding should be skipped depending on current and target coding variant.
        /// </summary>
        public string ExpectedCodingVariant { get; set; } = "";

        /// <summary>
        /// Order is Target, ConfigSessions, IgnorePriority, ConfigRecords, ExpectedFlashVariant,
        /// then ExpectedCodingVariant. A null argument gives 1 and another type throws.
        /// </summary>
        public virtual int CompareTo(Object obj)
        {
            if (obj == null)
            {
                return 1;
            }

            UpdateConfig tmp = obj as UpdateConfig;
            if (tmp == null)
            {
                throw new Exception("Cannot compare these items!");
            }

            int num;

            num = this.Target.CompareTo(tmp.Target);
            if (0 != num)
            {
                if (0 > num)
                {
                    return -1;
                }

                return 1;
            }

            if (this.ConfigSessions == null)
            {
                 if (tmp.ConfigSessions != null)
                {
                    return -1;
                }
            }
            else
            {
                if (tmp.ConfigSessions == null)
                {
                    return 1;
                }

                // ConfigSessions are compared by length first, then element by element. A null
                // array sorts before any array.
                num = this.ConfigSessions.Length.CompareTo(tmp.ConfigSessions.Length);
                if (0 != num)
                {
                    if (0 > num)
                    {
                        return -1;
                    }

                    return 1;
                }

                for (int i = 0; i < this.ConfigSessions.Length; i++)
                {
                    // A null session in this array throws NullReferenceException.
                    int elementResult = this.ConfigSessions[i].CompareTo(tmp.ConfigSessions[i]);
                    if (0 != elementResult)
                    {
                        if (0 > elementResult)
                        {
                            return -1;
                        }

                        return 1;
                    }
                }
            }

            num = this.IgnorePriority.CompareTo(tmp.IgnorePriority);
            if (0 != num)
            {
                if (0 > num)
                {
                    return -1;
                }

                return 1;
            }

            if (this.ConfigRecords == null)
            {
                 if (tmp.ConfigRecords != null)
                {
                    return -1;
                }
            }
            else
            {
                if (tmp.ConfigRecords == null)
                {
                    return 1;
                }

                // ConfigRecords follow the same rule as ConfigSessions: null first, then length,
                // then elements in index order.
                num = this.ConfigRecords.Length.CompareTo(tmp.ConfigRecords.Length);
                if (0 != num)
                {
                    if (0 > num)
                    {
                        return -1;
                    }

                    return 1;
                }

                for (int i = 0; i < this.ConfigRecords.Length; i++)
                {
                    // A null record in this array throws NullReferenceException.
                    int elementResult = this.ConfigRecords[i].CompareTo(tmp.ConfigRecords[i]);
                    if (0 != elementResult)
                    {
                        if (0 > elementResult)
                        {
                            return -1;
                        }

                        return 1;
                    }
                }
            }

            num = this.ExpectedFlashVariant.CompareTo(tmp.ExpectedFlashVariant);
            if (0 != num)
            {
                if (0 > num)
                {
                    return -1;
                }

                return 1;
            }

            num = this.ExpectedCodingVariant.CompareTo(tmp.ExpectedCodingVariant);
            if (0 != num)
            {
                if (0 > num)
                {
                    return -1;
                }

                return 1;
            }

            return 0;
        }
    }
}
