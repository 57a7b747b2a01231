using System;
using System.Runtime.InteropServices;

namespace Calrito.Sda
{
    /// <summary>
    /// Native record of <see cref="LinkConfig"/>: base-class fields first, then its own, in declaration
    /// order. The layout is mirrored field by field by the native side.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Unicode)]
    internal struct LinkConfig_Struct
    {
        public IntPtr m_Name;
        public IntPtr m_Target;
        public IntPtr m_LinkInfo;

        public LinkConfig_Struct(LinkConfig managed)
        {
            m_Name = CFunctions.CopyString(managed.Name);
            m_Target = CFunctions.CopyString(managed.Target);
            m_LinkInfo = managed.LinkInfo == null ? IntPtr.Zero : RecordMarshal.ToNative(new LinkInfo_Struct(managed.LinkInfo));
        }

        /// <summary>
        /// Copies the record into a new LinkConfig; with release set, every native block reachable from
        /// the record is freed afterwards.
        /// </summary>
        public LinkConfig getObject(bool release)
        {
            LinkConfig result = new LinkConfig();
            result.Name = RecordMarshal.ReadString(m_Name, release);
            result.Target = RecordMarshal.ReadString(m_Target, release);
            result.LinkInfo = m_LinkInfo == IntPtr.Zero ? null : RecordMarshal.FromNative<LinkInfo_Struct>(m_LinkInfo, release).getObject(release);
            return result;
        }

        public static LinkConfig[] getObjectArray(StructArray_Struct array, bool release)
        {
            return RecordMarshal.ReadArray(array, release, (LinkConfig_Struct s) => s.getObject(release));
        }

        public static void initObjectArray(ref StructArray_Struct array, LinkConfig[] values)
        {
            RecordMarshal.WriteArray(ref array, values, v => new LinkConfig_Struct(v));
        }
    }
}
