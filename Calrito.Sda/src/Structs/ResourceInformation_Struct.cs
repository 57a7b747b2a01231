using System;
using System.Runtime.InteropServices;

namespace Calrito.Sda
{
    /// <summary>
    /// Native record of <see cref="ResourceInformation"/>: base-class fields first, then its own, in declaration
    /// order. The layout is mirrored field by field by the native side.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Unicode)]
    internal struct ResourceInformation_Struct
    {
        public LinkType m_LinkType;
        public IntPtr m_DisplayName;

        public ResourceInformation_Struct(ResourceInformation managed)
        {
            m_LinkType = managed.LinkType;
            m_DisplayName = CFunctions.CopyString(managed.DisplayName);
        }

        /// <summary>
        /// Copies the record into a new ResourceInformation; with release set, every native block reachable from
        /// the record is freed afterwards.
        /// </summary>
        public ResourceInformation getObject(bool release)
        {
            ResourceInformation result = new ResourceInformation();
            result.LinkType = m_LinkType;
            result.DisplayName = RecordMarshal.ReadString(m_DisplayName, release);
            return result;
        }

        public static ResourceInformation[] getObjectArray(StructArray_Struct array, bool release)
        {
            return RecordMarshal.ReadArray(array, release, (ResourceInformation_Struct s) => s.getObject(release));
        }

        public static void initObjectArray(ref StructArray_Struct array, ResourceInformation[] values)
        {
            RecordMarshal.WriteArray(ref array, values, v => new ResourceInformation_Struct(v));
        }
    }
}
