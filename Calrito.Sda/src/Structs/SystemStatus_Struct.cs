using System;
using System.Runtime.InteropServices;

namespace Calrito.Sda
{
    /// <summary>
    /// Native record of <see cref="SystemStatus"/>: base-class fields first, then its own, in declaration
    /// order. The layout is mirrored field by field by the native side.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Unicode)]
    internal struct SystemStatus_Struct
    {
        public ulong m_SentBytes;
        public ulong m_ReceivedBytes;
        public ulong m_SentBytesUncompressed;
        public ulong m_ReceivedBytesUncompressed;
        public ulong m_CallCount;
        public uint m_CpuLoad;
        public ulong m_MemoryLoad;
        public ulong m_ServerUpTime;
        public ulong m_ServerTime;

        public SystemStatus_Struct(SystemStatus managed)
        {
            m_SentBytes = managed.SentBytes;
            m_ReceivedBytes = managed.ReceivedBytes;
            m_SentBytesUncompressed = managed.SentBytesUncompressed;
            m_ReceivedBytesUncompressed = managed.ReceivedBytesUncompressed;
            m_CallCount = managed.CallCount;
            m_CpuLoad = managed.CpuLoad;
            m_MemoryLoad = managed.MemoryLoad;
            m_ServerUpTime = managed.ServerUpTime;
            m_ServerTime = managed.ServerTime;
        }

        /// <summary>
        /// Copies the record into a new SystemStatus; with release set, every native block reachable from
        /// the record is freed afterwards.
        /// </summary>
        public SystemStatus getObject(bool release)
        {
            SystemStatus result = new SystemStatus();
            result.SentBytes = m_SentBytes;
            result.ReceivedBytes = m_ReceivedBytes;
            result.SentBytesUncompressed = m_SentBytesUncompressed;
            result.ReceivedBytesUncompressed = m_ReceivedBytesUncompressed;
            result.CallCount = m_CallCount;
            result.CpuLoad = m_CpuLoad;
            result.MemoryLoad = m_MemoryLoad;
            result.ServerUpTime = m_ServerUpTime;
            result.ServerTime = m_ServerTime;
            return result;
        }

        public static SystemStatus[] getObjectArray(StructArray_Struct array, bool release)
        {
            return RecordMarshal.ReadArray(array, release, (SystemStatus_Struct s) => s.getObject(release));
        }

        public static void initObjectArray(ref StructArray_Struct array, SystemStatus[] values)
        {
            RecordMarshal.WriteArray(ref array, values, v => new SystemStatus_Struct(v));
        }
    }
}
