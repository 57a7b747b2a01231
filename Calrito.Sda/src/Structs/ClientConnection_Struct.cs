using System;
using System.Runtime.InteropServices;

namespace Calrito.Sda
{
    /// <summary>
    /// Native record of <see cref="ClientConnection"/>: base-class fields first, then its own, in declaration
    /// order. The layout is mirrored field by field by the native side.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Unicode)]
    internal struct ClientConnection_Struct
    {
        public ulong m_LastRequestTime;
        public uint m_Port;
        public uint m_ServerPort;
        public ulong m_ClientId;
        public IntPtr m_ipAddress;

        public ClientConnection_Struct(ClientConnection managed)
        {
            m_LastRequestTime = managed.LastRequestTime;
            m_Port = managed.Port;
            m_ServerPort = managed.ServerPort;
            m_ClientId = managed.ClientId;
            m_ipAddress = CFunctions.CopyString(managed.ipAddress);
        }

        /// <summary>
        /// Copies the record into a new ClientConnection; with release set, every native block reachable from
        /// the record is freed afterwards.
        /// </summary>
        public ClientConnection getObject(bool release)
        {
            ClientConnection result = new ClientConnection();
            result.LastRequestTime = m_LastRequestTime;
            result.Port = m_Port;
            result.ServerPort = m_ServerPort;
            result.ClientId = m_ClientId;
            result.ipAddress = RecordMarshal.ReadString(m_ipAddress, release);
            return result;
        }

        public static ClientConnection[] getObjectArray(StructArray_Struct array, bool release)
        {
            return RecordMarshal.ReadArray(array, release, (ClientConnection_Struct s) => s.getObject(release));
        }

        public static void initObjectArray(ref StructArray_Struct array, ClientConnection[] values)
        {
            RecordMarshal.WriteArray(ref array, values, v => new ClientConnection_Struct(v));
        }
    }
}
