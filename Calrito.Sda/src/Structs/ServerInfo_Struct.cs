using System;
using System.Runtime.InteropServices;

namespace Calrito.Sda
{
    /// <summary>
    /// Native record of <see cref="ServerInfo"/>: base-class fields first, then its own, in declaration
    /// order. The layout is mirrored field by field by the native side.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Unicode)]
    internal struct ServerInfo_Struct
    {
        public uint m_Port;
        public StructArray_Struct m_ConnectedClients;
        public StructArray_Struct m_SocketBridges;
        public IntPtr m_Address;

        public ServerInfo_Struct(ServerInfo managed)
        {
            m_Port = managed.Port;
            ClientConnection_Struct.initObjectArray(ref m_ConnectedClients, managed.ConnectedClients);
            SocketBridgeInfo_Struct.initObjectArray(ref m_SocketBridges, managed.SocketBridges);
            m_Address = CFunctions.CopyString(managed.Address);
        }

        /// <summary>
        /// Copies the record into a new ServerInfo; with release set, every native block reachable from
        /// the record is freed afterwards.
        /// </summary>
        public ServerInfo getObject(bool release)
        {
            ServerInfo result = new ServerInfo();
            result.Port = m_Port;
            result.ConnectedClients = ClientConnection_Struct.getObjectArray(m_ConnectedClients, release);
            result.SocketBridges = SocketBridgeInfo_Struct.getObjectArray(m_SocketBridges, release);
            result.Address = RecordMarshal.ReadString(m_Address, release);
            return result;
        }

        public static ServerInfo[] getObjectArray(StructArray_Struct array, bool release)
        {
            return RecordMarshal.ReadArray(array, release, (ServerInfo_Struct s) => s.getObject(release));
        }

        public static void initObjectArray(ref StructArray_Struct array, ServerInfo[] values)
        {
            RecordMarshal.WriteArray(ref array, values, v => new ServerInfo_Struct(v));
        }
    }
}
