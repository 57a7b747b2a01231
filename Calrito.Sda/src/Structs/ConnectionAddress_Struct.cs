using System;
using System.Runtime.InteropServices;

namespace Calrito.Sda
{
    /// <summary>
    /// Native record of <see cref="ConnectionAddress"/>: base-class fields first, then its own, in declaration
    /// order. The layout is mirrored field by field by the native side.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Unicode)]
    internal struct ConnectionAddress_Struct
    {
        public IntPtr m_IpAddress;
        public uint m_Port;

        public ConnectionAddress_Struct(ConnectionAddress managed)
        {
            m_IpAddress = CFunctions.CopyString(managed.IpAddress);
            m_Port = managed.Port;
        }

        /// <summary>
        /// Copies the record into a new ConnectionAddress; with release set, every native block reachable from
        /// the record is freed afterwards.
        /// </summary>
        public ConnectionAddress getObject(bool release)
        {
            ConnectionAddress result = new ConnectionAddress();
            result.IpAddress = RecordMarshal.ReadString(m_IpAddress, release);
            result.Port = m_Port;
            return result;
        }

        public static ConnectionAddress[] getObjectArray(StructArray_Struct array, bool release)
        {
            return RecordMarshal.ReadArray(array, release, (ConnectionAddress_Struct s) => s.getObject(release));
        }

        public static void initObjectArray(ref StructArray_Struct array, ConnectionAddress[] values)
        {
            RecordMarshal.WriteArray(ref array, values, v => new ConnectionAddress_Struct(v));
        }
    }
}
