/*
 * Holds the details of one device as settable properties and gives these records a total ordering
 * through CompareTo, so collections of them can be sorted or compared by content. CompareTo walks
 * the properties in a fixed sequence and returns at the first one that differs, so earlier
 * properties outrank later ones. Array properties are ordered by null first, then by length, then
 * element by element, and nested identification records use their own CompareTo.
 * RegistrationTimeLocal is never consulted, so two records that differ only there compare as 0.
 */
using System;


namespace Calrito.Sda
{
    public class DeviceInfo : IComparable
    {
        /// <summary>
        /// String properties start as empty strings so CompareTo can call CompareTo on them
        /// directly; assigning null to one of them makes CompareTo on this instance throw
        /// NullReferenceException when it reaches that property.
        /// </summary>
        public string Address {get; set;} = "";
        public uint VciPort {get; set;}
        public uint VciPortUdp {get; set;}
        public string SdaVersion {get; set;} = "";
        public string PduApiVersion {get; set;} = "";
        public uint ServerUpTime {get; set;}
        public string RegistrationTime {get; set;} = "";
        public string SerialNumber {get; set;} = "";
        public HardwareType HardwareId {get; set;}
        public uint Capabilities {get; set;}
        public string CosVersion {get; set;} = "";
        /// <summary>
        /// Null and empty are different here: CompareTo places a null array before any non-null
        /// one, including an empty array.
        /// </summary>
        public uint[] SdaServerPorts {get; set;}
        public string FirmwareVersion {get; set;} = "";
        /// <summary>
        /// Elements are ordered through VehicleIdentificationResult.CompareTo, which compares Vin,
        /// then EntityId, then GroupId.
        /// </summary>
        public VehicleIdentificationResult[] VehicleIdentifications {get; set;}
        /// <summary>
        /// Not read by CompareTo, unlike the string RegistrationTime, so it never affects the
        /// ordering.
        /// </summary>
        public ulong RegistrationTimeLocal {get; set;}
        public bool EnableAutomaticSocketBridge {get; set;}
        public uint RemoteConnectionCount {get; set;}
        public string StatusText {get; set;} = "";
        public string VciConnectionStatus {get; set;} = "";
        public string Name {get; set;} = "";
        public string AccessPointId {get; set;} = "";

        /// <summary>
        /// Returns only -1, 0 or 1, because every return is one of those literals. The key sequence
        /// is Address, VciPort, VciPortUdp, SdaVersion, PduApiVersion, ServerUpTime,
        /// RegistrationTime, SerialNumber, HardwareId, Capabilities, CosVersion, SdaServerPorts,
        /// FirmwareVersion, VehicleIdentifications, EnableAutomaticSocketBridge, StatusText,
        /// RemoteConnectionCount, VciConnectionStatus, Name and AccessPointId.
        /// </summary>
        public virtual int CompareTo(object obj)
        {
            // A null argument sorts before this instance, so the result is 1 rather than an
            // exception.
            if (obj == null)
            {
                return 1;
            }
            var o = obj as DeviceInfo;
            // The as cast succeeds for DeviceInfo and its subclasses; any other type throws
            // instead of returning a value.
            if (o == null)
            {
                throw new Exception("Cannot compare these items!");
            }
            int tmp;

            // string.CompareTo compares by the current culture and is specified only by sign.
            // Math.Sign reduces its result to -1, 0 or 1 so the exact tests below work. A non-null
            // Address compared with a null o.Address gives 1.
            tmp = Math.Sign(Address.CompareTo(o.Address));
            // Each block returns on -1 or 1 and falls through only on 0, so a later property
            // decides only when every earlier one ties. For example, Address "a" against "b"
            // returns -1 without reading VciPort.
            if (tmp != -1)
            {
                if (tmp == 1)
                {
                    return 1;
                }
            }
            else
            {
                return -1;
            }
            // Ports compare numerically, so 80 against 443 yields -1. Any result other than
            // exactly -1 or 1 would be treated as a tie.
            tmp = VciPort.CompareTo(o.VciPort);
            if (tmp != -1)
            {
                if (tmp == 1)
                {
                    return 1;
                }
            }
            else
            {
                return -1;
            }
            tmp = VciPortUdp.CompareTo(o.VciPortUdp);
            if (tmp != -1)
            {
                if (tmp == 1)
                {
                    return 1;
                }
            }
            else
            {
                return -1;
            }
            tmp = Math.Sign(SdaVersion.CompareTo(o.SdaVersion));
            if (tmp != -1)
            {
                if (tmp == 1)
                {
                    return 1;
                }
            }
            else
            {
                return -1;
            }
            tmp = Math.Sign(PduApiVersion.CompareTo(o.PduApiVersion));
            if (tmp != -1)
            {
                if (tmp == 1)
                {
                    return 1;
                }
            }
            else
            {
                return -1;
            }
            tmp = ServerUpTime.CompareTo(o.ServerUpTime);
            if (tmp != -1)
            {
                if (tmp == 1)
                {
                    return 1;
                }
            }
            else
            {
                return -1;
            }
            tmp = Math.Sign(RegistrationTime.CompareTo(o.RegistrationTime));
            if (tmp != -1)
            {
                if (tmp == 1)
                {
                    return 1;
                }
            }
            else
            {
                return -1;
            }
            tmp = Math.Sign(SerialNumber.CompareTo(o.SerialNumber));
            if (tmp != -1)
            {
                if (tmp == 1)
                {
                    return 1;
                }
            }
            else
            {
                return -1;
            }
            // The enum compares by its underlying numeric value, not by the name of the member.
            tmp = HardwareId.CompareTo(o.HardwareId);
            if (tmp != -1)
            {
                if (tmp == 1)
                {
                    return 1;
                }
            }
            else
            {
                return -1;
            }
            tmp = Capabilities.CompareTo(o.Capabilities);
            if (tmp != -1)
            {
                if (tmp == 1)
                {
                    return 1;
                }
            }
            else
            {
                return -1;
            }
            tmp = Math.Sign(CosVersion.CompareTo(o.CosVersion));
            if (tmp != -1)
            {
                if (tmp == 1)
                {
                    return 1;
                }
            }
            else
            {
                return -1;
            }

            // Both arrays null counts as a tie and moves on to FirmwareVersion; a null array on
            // only one side decides the result immediately.
            if (SdaServerPorts == null)
            {
                if (o.SdaServerPorts != null)
                {
                    return -1;
                }
            }
            else
            {
                if (o.SdaServerPorts == null)
                {
                    return 1;
                }
                // Length decides before contents, so {8080} against {80, 443} returns -1 at this
                // check.
                tmp = SdaServerPorts.Length.CompareTo(o.SdaServerPorts.Length);
                if (tmp != -1)
                {
                    if (tmp == 1)
                    {
                        return 1;
                    }
                }
                else
                {
                    return -1;
                }
                // Lengths are equal here, so indexing o.SdaServerPorts by i1 stays in range. For
                // {80, 443} against {80, 8080} the first pair ties and the second pair gives -1.
                for (var i1 = 0; i1 < SdaServerPorts.Length; i1++)
                {
                    tmp = SdaServerPorts[i1].CompareTo(o.SdaServerPorts[i1]);
                    if (tmp != -1)
                    {
                        if (tmp == 1)
                        {
                            return 1;
                        }
                    }
                    else
                    {
                        return -1;
                    }
                }
            }
            tmp = Math.Sign(FirmwareVersion.CompareTo(o.FirmwareVersion));
            if (tmp != -1)
            {
                if (tmp == 1)
                {
                    return 1;
                }
            }
            else
            {
                return -1;
            }

            if (VehicleIdentifications == null)
            {
                if (o.VehicleIdentifications != null)
                {
                    return -1;
                }
            }
            else
            {
                if (o.VehicleIdentifications == null)
                {
                    return 1;
                }
                tmp = VehicleIdentifications.Length.CompareTo(o.VehicleIdentifications.Length);
                if (tmp != -1)
                {
                    if (tmp == 1)
                    {
                        return 1;
                    }
                }
                else
                {
                    return -1;
                }
                for (var i1 = 0; i1 < VehicleIdentifications.Length; i1++)
                {
                    // A null element in this array throws NullReferenceException. A null element
                    // in o's array is passed to VehicleIdentificationResult.CompareTo, which
                    // returns 1 for null.
                    tmp = VehicleIdentifications[i1].CompareTo(o.VehicleIdentifications[i1]);
                    if (tmp != -1)
                    {
                        if (tmp == 1)
                        {
                            return 1;
                        }
                    }
                    else
                    {
                        return -1;
                    }
                }
            }
            // bool.CompareTo puts false before true.
            tmp = EnableAutomaticSocketBridge.CompareTo(o.EnableAutomaticSocketBridge);
            if (tmp != -1)
            {
                if (tmp == 1)
                {
                    return 1;
                }
            }
            else
            {
                return -1;
            }
            // StatusText is compared before RemoteConnectionCount, the reverse of their
            // declaration order. The comparison sequence is fixed by this method, not by the order
            // of the properties.
            tmp = Math.Sign(StatusText.CompareTo(o.StatusText));
            if (tmp != -1)
            {
                if (tmp == 1)
                {
                    return 1;
                }
            }
            else
            {
                return -1;
            }
            tmp = RemoteConnectionCount.CompareTo(o.RemoteConnectionCount);
            if (tmp != -1)
            {
                if (tmp == 1)
                {
                    return 1;
                }
            }
            else
            {
                return -1;
            }
            tmp = Math.Sign(VciConnectionStatus.CompareTo(o.VciConnectionStatus));
            if (tmp != -1)
            {
                if (tmp == 1)
                {
                    return 1;
                }
            }
            else
            {
                return -1;
            }
            tmp = Math.Sign(Name.CompareTo(o.Name));
            if (tmp != -1)
            {
                if (tmp == 1)
                {
                    return 1;
                }
            }
            else
            {
                return -1;
            }
            tmp = Math.Sign(AccessPointId.CompareTo(o.AccessPointId));
            if (tmp != -1)
            {
                if (tmp == 1)
                {
                    return 1;
                }
            }
            else
            {
                return -1;
            }
            // Reached only when every compared property ties; RegistrationTimeLocal may still
            // differ.
            return 0;
        }
    }
}
