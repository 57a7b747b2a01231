/*
 * Converts BrokerInfo between its managed class and a sequential native record. The constructor
 * copies each string into native memory with CopyString and stores the numbers as they are.
 * getObject reads the fields back, turning a zero string pointer into an empty string and, with
 * release set, freeing each string once it is copied. The array helpers hand whole arrays to
 * RecordMarshal, which steps through one contiguous block using this record's size as the stride.
 */
using System;
using System.Runtime.InteropServices;

namespace Calrito.Sda
{
    /// <summary>
    /// Native record of <see cref="BrokerInfo"/>: base-class fields first, then its own, in declaration
    /// order. The layout is mirrored field by field by the native side.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Unicode)]
    internal struct BrokerInfo_Struct
    {
        /// <summary>
        /// Field order and types fix the offsets the native side reads. Under Pack = 4 in a 64-bit
        /// process, the four pointers take offsets 0 to 31, the two ports share 32 to 35, m_UpTime
        /// sits at 36 and m_Name at 60, for 68 bytes in all. Adding, removing or reordering a field
        /// shifts every later offset.
        /// </summary>
        public IntPtr m_PduApiVersion;
        public IntPtr m_SdaVersion;
        public IntPtr m_CosVersion;
        public IntPtr m_FirmwareVersion;
        public ushort m_VciPort;
        public ushort m_VciPortUdp;
        public uint m_UpTime;
        public IntPtr m_RegistrationTime;
        public IntPtr m_Status;
        public uint m_RemoteConnectionCount;
        public IntPtr m_Name;

        public BrokerInfo_Struct(BrokerInfo managed)
        {
            m_PduApiVersion = CFunctions.CopyString(managed.PduApiVersion);
            m_SdaVersion = CFunctions.CopyString(managed.SdaVersion);
            m_CosVersion = CFunctions.CopyString(managed.CosVersion);
            m_FirmwareVersion = CFunctions.CopyString(managed.FirmwareVersion);
            m_VciPort = managed.VciPort;
            m_VciPortUdp = managed.VciPortUdp;
            m_UpTime = managed.UpTime;
            m_RegistrationTime = CFunctions.CopyString(managed.RegistrationTime);
            m_Status = CFunctions.CopyString(managed.Status);
            m_RemoteConnectionCount = managed.RemoteConnectionCount;
            m_Name = CFunctions.CopyString(managed.Name);
        }

        /// <summary>
        /// Copies the record into a new BrokerInfo; with release set, every native block reachable from
        /// the record is freed afterwards.
        /// </summary>
        public BrokerInfo getObject(bool release)
        {
            BrokerInfo result = new BrokerInfo();
            result.PduApiVersion = RecordMarshal.ReadString(m_PduApiVersion, release);
            result.SdaVersion = RecordMarshal.ReadString(m_SdaVersion, release);
            result.CosVersion = RecordMarshal.ReadString(m_CosVersion, release);
            result.FirmwareVersion = RecordMarshal.ReadString(m_FirmwareVersion, release);
            result.VciPort = m_VciPort;
            result.VciPortUdp = m_VciPortUdp;
            result.UpTime = m_UpTime;
            result.RegistrationTime = RecordMarshal.ReadString(m_RegistrationTime, release);
            result.Status = RecordMarshal.ReadString(m_Status, release);
            result.RemoteConnectionCount = m_RemoteConnectionCount;
            result.Name = RecordMarshal.ReadString(m_Name, release);
            return result;
        }

        /// <summary>
        /// Each element's strings are freed inside getObject, and ReadArray frees the element block
        /// only after every element has been read.
        /// </summary>
        public static BrokerInfo[] getObjectArray(StructArray_Struct array, bool release)
        {
            return RecordMarshal.ReadArray(array, release, (BrokerInfo_Struct s) => s.getObject(release));
        }

        public static void initObjectArray(ref StructArray_Struct array, BrokerInfo[] values)
        {
            RecordMarshal.WriteArray(ref array, values, v => new BrokerInfo_Struct(v));
        }
    }
}
