using System;
using System.Runtime.InteropServices;

namespace Calrito.Sda
{
    /// <summary>
    /// Native record of <see cref="SocketBridgeInfo"/>: base-class fields first, then its own, in declaration
    /// order. The layout is mirrored field by field by the native side.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Unicode)]
    internal struct SocketBridgeInfo_Struct
    {
        public ushort m_clientPort;
        public ushort m_serverPort;
        public ulong m_serverHandle;

        public SocketBridgeInfo_Struct(SocketBridgeInfo managed)
        {
            m_clientPort = managed.clientPort;
            m_serverPort = managed.serverPort;
            m_serverHandle = managed.serverHandle;
        }

        /// <summary>
        /// Copies the record into a new SocketBridgeInfo; with release set, every native block reachable from
        /// the record is freed afterwards.
        /// </summary>
        public SocketBridgeInfo getObject(bool release)
        {
            SocketBridgeInfo result = new SocketBridgeInfo();
            result.clientPort = m_clientPort;
            result.serverPort = m_serverPort;
            result.serverHandle = m_serverHandle;
            return result;
        }

        public static SocketBridgeInfo[] getObjectArray(StructArray_Struct array, bool release)
        {
            return RecordMarshal.ReadArray(array, release, (SocketBridgeInfo_Struct s) => s.getObject(release));
        }

        public static void initObjectArray(ref StructArray_Struct array, SocketBridgeInfo[] values)
        {
            RecordMarshal.WriteArray(ref array, values, v => new SocketBridgeInfo_Struct(v));
        }
    }
}
