using System;
using System.Runtime.InteropServices;

namespace Calrito.Sda
{
    /// <summary>
    /// Native record of <see cref="TcpInfo"/>: base-class fields first, then its own, in declaration
    /// order. The layout is mirrored field by field by the native side.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Unicode)]
    internal struct TcpInfo_Struct
    {
        public uint m_SeqNumber;
        public TcpCtrlFlag m_CtrlFlag;
        public uint m_AckNumber;

        public TcpInfo_Struct(TcpInfo managed)
        {
            m_SeqNumber = managed.SeqNumber;
            m_CtrlFlag = managed.CtrlFlag;
            m_AckNumber = managed.AckNumber;
        }

        /// <summary>
        /// Copies the record into a new TcpInfo; with release set, every native block reachable from
        /// the record is freed afterwards.
        /// </summary>
        public TcpInfo getObject(bool release)
        {
            TcpInfo result = new TcpInfo();
            result.SeqNumber = m_SeqNumber;
            result.CtrlFlag = m_CtrlFlag;
            result.AckNumber = m_AckNumber;
            return result;
        }

        public static TcpInfo[] getObjectArray(StructArray_Struct array, bool release)
        {
            return RecordMarshal.ReadArray(array, release, (TcpInfo_Struct s) => s.getObject(release));
        }

        public static void initObjectArray(ref StructArray_Struct array, TcpInfo[] values)
        {
            RecordMarshal.WriteArray(ref array, values, v => new TcpInfo_Struct(v));
        }
    }
}
