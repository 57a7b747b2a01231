/*
 * Converts one DoIP traffic item between the managed DoIPItem and a native record. The two IP
 * addresses travel as pointers to native byte copies made by CFunctions.CopyArray and are read
 * back with RecordMarshal.ReadBytes. The optional DoIP and TCP details are separate records
 * pointed to from here, stored as zero when absent. getObject reverses each step field by field,
 * and the array helpers apply both directions to StructArray_Struct lists.
 */
using System;
using System.Runtime.InteropServices;

namespace Calrito.Sda
{
    /// <summary>
    /// Native record of <see cref="DoIPItem"/>: base-class fields first, then its own, in declaration
    /// order. The layout is mirrored field by field by the native side.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Unicode)]
    internal struct DoIPItem_Struct
    {
        public IntPtr m_DestIp;
        /// <summary>
        /// Pack = 4 pads this 2-byte port so the next pointer starts on a 4-byte boundary: in a
        /// 64-bit process m_DestIp sits at offset 0, m_SourcePort at 8, two padding bytes at 10 and
        /// 11, and m_SourceIp at 12. The native struct has to pad the same way.
        /// </summary>
        public ushort m_SourcePort;
        public IntPtr m_SourceIp;
        public ushort m_DestPort;
        public IpVersion m_IpVersion;
        public ProtocolType m_Type;
        public IntPtr m_DoIPInfo;
        public IntPtr m_TcpInfo;
        public uint m_DataLength;

        public DoIPItem_Struct(DoIPItem managed)
        {
            m_DestIp = CFunctions.CopyArray(managed.DestIp);
            m_SourcePort = managed.SourcePort;
            m_SourceIp = CFunctions.CopyArray(managed.SourceIp);
            m_DestPort = managed.DestPort;
            m_IpVersion = managed.IpVersion;
            m_Type = managed.Type;
            // A null DoIPInfo or TcpInfo is stored as IntPtr.Zero, and getObject turns zero back
            // into null instead of reading a record.
            m_DoIPInfo = managed.DoIPInfo == null ? IntPtr.Zero : RecordMarshal.ToNative(new DoIPInfo_Struct(managed.DoIPInfo));
            m_TcpInfo = managed.TcpInfo == null ? IntPtr.Zero : RecordMarshal.ToNative(new TcpInfo_Struct(managed.TcpInfo));
            m_DataLength = managed.DataLength;
        }

        /// <summary>
        /// Copies the record into a new DoIPItem; with release set, every native block reachable from
        /// the record is freed afterwards.
        /// </summary>
        public DoIPItem getObject(bool release)
        {
            DoIPItem result = new DoIPItem();
            result.DestIp = RecordMarshal.ReadBytes(m_DestIp, release);
            result.SourcePort = m_SourcePort;
            result.SourceIp = RecordMarshal.ReadBytes(m_SourceIp, release);
            result.DestPort = m_DestPort;
            result.IpVersion = m_IpVersion;
            result.Type = m_Type;
            result.DoIPInfo = m_DoIPInfo == IntPtr.Zero ? null : RecordMarshal.FromNative<DoIPInfo_Struct>(m_DoIPInfo, release).getObject(release);
            result.TcpInfo = m_TcpInfo == IntPtr.Zero ? null : RecordMarshal.FromNative<TcpInfo_Struct>(m_TcpInfo, release).getObject(release);
            result.DataLength = m_DataLength;
            return result;
        }

        public static DoIPItem[] getObjectArray(StructArray_Struct array, bool release)
        {
            return RecordMarshal.ReadArray(array, release, (DoIPItem_Struct s) => s.getObject(release));
        }

        public static void initObjectArray(ref StructArray_Struct array, DoIPItem[] values)
        {
            RecordMarshal.WriteArray(ref array, values, v => new DoIPItem_Struct(v));
        }
    }
}
