using System;
using System.Runtime.InteropServices;

namespace Calrito.Sda
{
    /// <summary>
    /// Native record of <see cref="DoIPInfo"/>: base-class fields first, then its own, in declaration
    /// order. The layout is mirrored field by field by the native side.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Unicode)]
    internal struct DoIPInfo_Struct
    {
        public uint m_SourceAddress;
        public uint m_TargetAddress;
        public byte m_ProtocolVersion;
        public PayloadType m_PayloadType;

        public DoIPInfo_Struct(DoIPInfo managed)
        {
            m_SourceAddress = managed.SourceAddress;
            m_TargetAddress = managed.TargetAddress;
            m_ProtocolVersion = managed.ProtocolVersion;
            m_PayloadType = managed.PayloadType;
        }

        /// <summary>
        /// Copies the record into a new DoIPInfo; with release set, every native block reachable from
        /// the record is freed afterwards.
        /// </summary>
        public DoIPInfo getObject(bool release)
        {
            DoIPInfo result = new DoIPInfo();
            result.SourceAddress = m_SourceAddress;
            result.TargetAddress = m_TargetAddress;
            result.ProtocolVersion = m_ProtocolVersion;
            result.PayloadType = m_PayloadType;
            return result;
        }

        public static DoIPInfo[] getObjectArray(StructArray_Struct array, bool release)
        {
            return RecordMarshal.ReadArray(array, release, (DoIPInfo_Struct s) => s.getObject(release));
        }

        public static void initObjectArray(ref StructArray_Struct array, DoIPInfo[] values)
        {
            RecordMarshal.WriteArray(ref array, values, v => new DoIPInfo_Struct(v));
        }
    }
}
