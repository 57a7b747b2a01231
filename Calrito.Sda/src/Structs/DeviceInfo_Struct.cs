/*
 * Converts device information between a managed DeviceInfo and a native record whose layout the
 * native side reads by offset. Most fields follow the common pattern: strings and nested arrays
 * are copied into native blocks on the way in, then read back through RecordMarshal with an
 * optional release. The server port list is the exception, because it is held as a UIntPtr and
 * read and freed by hand in getObject. The static helpers reuse the same conversion for arrays,
 * such as when a list of devices is returned.
 */
using System;
using System.Runtime.InteropServices;

namespace Calrito.Sda
{
    /// <summary>
    /// Native record of <see cref="DeviceInfo"/>: base-class fields first, then its own, in declaration
    /// order. The layout is mirrored field by field by the native side.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Unicode)]
    internal struct DeviceInfo_Struct
    {
        public IntPtr m_Address;
        public uint m_VciPort;
        public uint m_VciPortUdp;
        public IntPtr m_SdaVersion;
        public IntPtr m_PduApiVersion;
        public uint m_ServerUpTime;
        public IntPtr m_RegistrationTime;
        public IntPtr m_SerialNumber;
        /// <summary>
        /// The enum is stored inline, so its underlying type's width must match the native field.
        /// </summary>
        public HardwareType m_HardwareId;
        public uint m_Capabilities;
        public IntPtr m_CosVersion;
        /// <summary>
        /// Unlike the IntPtr fields, the port list address is a UIntPtr, so
        /// RecordMarshal.ReadString and ReadBytes are not used for it. It is read and freed
        /// separately in getObject.
        /// </summary>
        public UIntPtr m_SdaServerPorts;
        public IntPtr m_FirmwareVersion;
        /// <summary>
        /// The embedded array header takes up space inline, and the fields after it are offset by
        /// its full size.
        /// </summary>
        public StructArray_Struct m_VehicleIdentifications;
        /// <summary>
        /// Under Pack = 4, this 8-byte value is aligned only to 4 bytes, so the native definition
        /// must use the same packing or every later field will shift.
        /// </summary>
        public ulong m_RegistrationTimeLocal;
        /// <summary>
        /// UnmanagedType.Bool marshals this field as a 4-byte value rather than 1 byte.
        /// </summary>
        [MarshalAs(UnmanagedType.Bool)] public bool m_EnableAutomaticSocketBridge;
        public uint m_RemoteConnectionCount;
        public IntPtr m_StatusText;
        public IntPtr m_VciConnectionStatus;
        public IntPtr m_Name;
        public IntPtr m_AccessPointId;

        public DeviceInfo_Struct(DeviceInfo managed)
        {
            m_Address = CFunctions.CopyString(managed.Address);
            m_VciPort = managed.VciPort;
            m_VciPortUdp = managed.VciPortUdp;
            m_SdaVersion = CFunctions.CopyString(managed.SdaVersion);
            m_PduApiVersion = CFunctions.CopyString(managed.PduApiVersion);
            m_ServerUpTime = managed.ServerUpTime;
            m_RegistrationTime = CFunctions.CopyString(managed.RegistrationTime);
            m_SerialNumber = CFunctions.CopyString(managed.SerialNumber);
            m_HardwareId = managed.HardwareId;
            m_Capabilities = managed.Capabilities;
            m_CosVersion = CFunctions.CopyString(managed.CosVersion);
            // The copied port list is stored as an unsigned native address, which matches the
            // UIntPtr field type.
            m_SdaServerPorts = CFunctions.CopyArray(managed.SdaServerPorts);
            m_FirmwareVersion = CFunctions.CopyString(managed.FirmwareVersion);
            // Nested vehicle identification results are written in place into the embedded array
            // field.
            VehicleIdentificationResult_Struct.initObjectArray(ref m_VehicleIdentifications, managed.VehicleIdentifications);
            m_RegistrationTimeLocal = managed.RegistrationTimeLocal;
            m_EnableAutomaticSocketBridge = managed.EnableAutomaticSocketBridge;
            m_RemoteConnectionCount = managed.RemoteConnectionCount;
            m_StatusText = CFunctions.CopyString(managed.StatusText);
            m_VciConnectionStatus = CFunctions.CopyString(managed.VciConnectionStatus);
            m_Name = CFunctions.CopyString(managed.Name);
            m_AccessPointId = CFunctions.CopyString(managed.AccessPointId);
        }

        /// <summary>
        /// Copies the record into a new DeviceInfo; with release set, every native block reachable from
        /// the record is freed afterwards.
        /// </summary>
        public DeviceInfo getObject(bool release)
        {
            DeviceInfo result = new DeviceInfo();
            result.Address = RecordMarshal.ReadString(m_Address, release);
            result.VciPort = m_VciPort;
            result.VciPortUdp = m_VciPortUdp;
            result.SdaVersion = RecordMarshal.ReadString(m_SdaVersion, release);
            result.PduApiVersion = RecordMarshal.ReadString(m_PduApiVersion, release);
            result.ServerUpTime = m_ServerUpTime;
            result.RegistrationTime = RecordMarshal.ReadString(m_RegistrationTime, release);
            result.SerialNumber = RecordMarshal.ReadString(m_SerialNumber, release);
            result.HardwareId = m_HardwareId;
            result.Capabilities = m_Capabilities;
            result.CosVersion = RecordMarshal.ReadString(m_CosVersion, release);
            // The ports are read before any release, since freeing first would leave ReadUIntArray
            // reading released memory.
            result.SdaServerPorts = CFunctions.ReadUIntArray(m_SdaServerPorts);
            // UIntPtr has no direct conversion to IntPtr, so the address passes through ulong and
            // long to keep the same bits before it is handed to releaseMemory.
            if (release) CFunctions.releaseMemory((IntPtr)(long)(ulong)m_SdaServerPorts);
            result.FirmwareVersion = RecordMarshal.ReadString(m_FirmwareVersion, release);
            // The shared release flag is passed down so that each identification result's own
            // blocks are freed during its conversion.
            result.VehicleIdentifications = VehicleIdentificationResult_Struct.getObjectArray(m_VehicleIdentifications, release);
            result.RegistrationTimeLocal = m_RegistrationTimeLocal;
            result.EnableAutomaticSocketBridge = m_EnableAutomaticSocketBridge;
            result.RemoteConnectionCount = m_RemoteConnectionCount;
            result.StatusText = RecordMarshal.ReadString(m_StatusText, release);
            result.VciConnectionStatus = RecordMarshal.ReadString(m_VciConnectionStatus, release);
            result.Name = RecordMarshal.ReadString(m_Name, release);
            result.AccessPointId = RecordMarshal.ReadString(m_AccessPointId, release);
            return result;
        }

        public static DeviceInfo[] getObjectArray(StructArray_Struct array, bool release)
        {
            // The element converter carries release into each DeviceInfo_Struct.getObject, which
            // includes the manual port-list free above.
            return RecordMarshal.ReadArray(array, release, (DeviceInfo_Struct s) => s.getObject(release));
        }

        public static void initObjectArray(ref StructArray_Struct array, DeviceInfo[] values)
        {
            RecordMarshal.WriteArray(ref array, values, v => new DeviceInfo_Struct(v));
        }
    }
}
