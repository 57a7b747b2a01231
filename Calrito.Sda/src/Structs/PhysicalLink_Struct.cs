using System;
using System.Runtime.InteropServices;

namespace Calrito.Sda
{
    /// <summary>
    /// Native record of <see cref="PhysicalLink"/>: base-class fields first, then its own, in declaration
    /// order. The layout is mirrored field by field by the native side.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Unicode)]
    internal struct PhysicalLink_Struct
    {
        public IntPtr m_Name;
        public LinkType m_Type;
        public uint m_Id;

        public PhysicalLink_Struct(PhysicalLink managed)
        {
            m_Name = CFunctions.CopyString(managed.Name);
            m_Type = managed.Type;
            m_Id = managed.Id;
        }

        /// <summary>
        /// Copies the record into a new PhysicalLink; with release set, every native block reachable from
        /// the record is freed afterwards.
        /// </summary>
        public PhysicalLink getObject(bool release)
        {
            PhysicalLink result = new PhysicalLink();
            result.Name = RecordMarshal.ReadString(m_Name, release);
            result.Type = m_Type;
            result.Id = m_Id;
            return result;
        }

        public static PhysicalLink[] getObjectArray(StructArray_Struct array, bool release)
        {
            return RecordMarshal.ReadArray(array, release, (PhysicalLink_Struct s) => s.getObject(release));
        }

        public static void initObjectArray(ref StructArray_Struct array, PhysicalLink[] values)
        {
            RecordMarshal.WriteArray(ref array, values, v => new PhysicalLink_Struct(v));
        }
    }
}
