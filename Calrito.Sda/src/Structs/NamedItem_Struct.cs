using System;
using System.Runtime.InteropServices;

namespace Calrito.Sda
{
    /// <summary>
    /// Native record of <see cref="NamedItem"/>: base-class fields first, then its own, in declaration
    /// order. The layout is mirrored field by field by the native side.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Unicode)]
    internal struct NamedItem_Struct
    {
        public IntPtr m_Name;
        public IntPtr m_DisplayName;
        public IntPtr m_Description;
        public IntPtr m_DisplayNameId;

        public NamedItem_Struct(NamedItem managed)
        {
            m_Name = CFunctions.CopyString(managed.Name);
            m_DisplayName = CFunctions.CopyString(managed.DisplayName);
            m_Description = CFunctions.CopyString(managed.Description);
            m_DisplayNameId = CFunctions.CopyString(managed.DisplayNameId);
        }

        /// <summary>
        /// Copies the record into a new NamedItem; with release set, every native block reachable from
        /// the record is freed afterwards.
        /// </summary>
        public NamedItem getObject(bool release)
        {
            NamedItem result = new NamedItem();
            result.Name = RecordMarshal.ReadString(m_Name, release);
            result.DisplayName = RecordMarshal.ReadString(m_DisplayName, release);
            result.Description = RecordMarshal.ReadString(m_Description, release);
            result.DisplayNameId = RecordMarshal.ReadString(m_DisplayNameId, release);
            return result;
        }

        public static NamedItem[] getObjectArray(StructArray_Struct array, bool release)
        {
            return RecordMarshal.ReadArray(array, release, (NamedItem_Struct s) => s.getObject(release));
        }

        public static void initObjectArray(ref StructArray_Struct array, NamedItem[] values)
        {
            RecordMarshal.WriteArray(ref array, values, v => new NamedItem_Struct(v));
        }
    }
}
