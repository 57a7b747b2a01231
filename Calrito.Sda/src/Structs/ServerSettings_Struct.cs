using System;
using System.Runtime.InteropServices;

namespace Calrito.Sda
{
    /// <summary>
    /// Native record of <see cref="ServerSettings"/>: base-class fields first, then its own, in declaration
    /// order. The layout is mirrored field by field by the native side.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Unicode)]
    internal struct ServerSettings_Struct
    {
        [MarshalAs(UnmanagedType.Bool)] public bool m_Restart;
        public uint m_ValueMonitorTimeout;
        public uint m_TraceMonitorTimeout;
        public uint m_ClientDisconnectTimeout;

        public ServerSettings_Struct(ServerSettings managed)
        {
            m_Restart = managed.Restart;
            m_ValueMonitorTimeout = managed.ValueMonitorTimeout;
            m_TraceMonitorTimeout = managed.TraceMonitorTimeout;
            m_ClientDisconnectTimeout = managed.ClientDisconnectTimeout;
        }

        /// <summary>
        /// Copies the record into a new ServerSettings; with release set, every native block reachable from
        /// the record is freed afterwards.
        /// </summary>
        public ServerSettings getObject(bool release)
        {
            ServerSettings result = new ServerSettings();
            result.Restart = m_Restart;
            result.ValueMonitorTimeout = m_ValueMonitorTimeout;
            result.TraceMonitorTimeout = m_TraceMonitorTimeout;
            result.ClientDisconnectTimeout = m_ClientDisconnectTimeout;
            return result;
        }

        public static ServerSettings[] getObjectArray(StructArray_Struct array, bool release)
        {
            return RecordMarshal.ReadArray(array, release, (ServerSettings_Struct s) => s.getObject(release));
        }

        public static void initObjectArray(ref StructArray_Struct array, ServerSettings[] values)
        {
            RecordMarshal.WriteArray(ref array, values, v => new ServerSettings_Struct(v));
        }
    }
}
