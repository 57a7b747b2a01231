using System;
using System.Runtime.InteropServices;

namespace Calrito.Sda
{
    /// <summary>
    /// Native record of <see cref="ResourceAssignment"/>: base-class fields first, then its own, in declaration
    /// order. The layout is mirrored field by field by the native side.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Unicode)]
    internal struct ResourceAssignment_Struct
    {
        public LinkType m_LinkType;
        public StructArray_Struct m_Resources;
        public ushort m_Number;
        public IntPtr m_DisplayName;

        public ResourceAssignment_Struct(ResourceAssignment managed)
        {
            m_LinkType = managed.LinkType;
            InterfaceResource_Struct.initObjectArray(ref m_Resources, managed.Resources);
            m_Number = managed.Number;
            m_DisplayName = CFunctions.CopyString(managed.DisplayName);
        }

        /// <summary>
        /// Copies the record into a new ResourceAssignment; with release set, every native block reachable from
        /// the record is freed afterwards.
        /// </summary>
        public ResourceAssignment getObject(bool release)
        {
            ResourceAssignment result = new ResourceAssignment();
            result.LinkType = m_LinkType;
            result.Resources = InterfaceResource_Struct.getObjectArray(m_Resources, release);
            result.Number = m_Number;
            result.DisplayName = RecordMarshal.ReadString(m_DisplayName, release);
            return result;
        }

        public static ResourceAssignment[] getObjectArray(StructArray_Struct array, bool release)
        {
            return RecordMarshal.ReadArray(array, release, (ResourceAssignment_Struct s) => s.getObject(release));
        }

        public static void initObjectArray(ref StructArray_Struct array, ResourceAssignment[] values)
        {
            RecordMarshal.WriteArray(ref array, values, v => new ResourceAssignment_Struct(v));
        }
    }
}
