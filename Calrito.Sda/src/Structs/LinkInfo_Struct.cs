using System;
using System.Runtime.InteropServices;

namespace Calrito.Sda
{
    /// <summary>
    /// Native record of <see cref="LinkInfo"/>: base-class fields first, then its own, in declaration
    /// order. The layout is mirrored field by field by the native side.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Unicode)]
    internal struct LinkInfo_Struct
    {
        public IntPtr m_Module;
        public IntPtr m_Link;

        public LinkInfo_Struct(LinkInfo managed)
        {
            m_Module = CFunctions.CopyString(managed.Module);
            m_Link = CFunctions.CopyString(managed.Link);
        }

        /// <summary>
        /// Copies the record into a new LinkInfo; with release set, every native block reachable from
        /// the record is freed afterwards.
        /// </summary>
        public LinkInfo getObject(bool release)
        {
            LinkInfo result = new LinkInfo();
            result.Module = RecordMarshal.ReadString(m_Module, release);
            result.Link = RecordMarshal.ReadString(m_Link, release);
            return result;
        }

        public static LinkInfo[] getObjectArray(StructArray_Struct array, bool release)
        {
            return RecordMarshal.ReadArray(array, release, (LinkInfo_Struct s) => s.getObject(release));
        }

        public static void initObjectArray(ref StructArray_Struct array, LinkInfo[] values)
        {
            RecordMarshal.WriteArray(ref array, values, v => new LinkInfo_Struct(v));
        }
    }
}
