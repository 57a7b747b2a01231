using System;
using System.Runtime.InteropServices;

namespace Calrito.Sda
{
    /// <summary>
    /// Native record of <see cref="SpecialData"/>: base-class fields first, then its own, in declaration
    /// order. The layout is mirrored field by field by the native side.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Unicode)]
    internal struct SpecialData_Struct
    {
        public IntPtr m_name;
        public IntPtr m_content;
        public IntPtr m_textId;
        public IntPtr m_description;

        public SpecialData_Struct(SpecialData managed)
        {
            m_name = CFunctions.CopyString(managed.name);
            m_content = CFunctions.CopyString(managed.content);
            m_textId = CFunctions.CopyString(managed.textId);
            m_description = CFunctions.CopyString(managed.description);
        }

        /// <summary>
        /// Copies the record into a new SpecialData; with release set, every native block reachable from
        /// the record is freed afterwards.
        /// </summary>
        public SpecialData getObject(bool release)
        {
            SpecialData result = new SpecialData();
            result.name = RecordMarshal.ReadString(m_name, release);
            result.content = RecordMarshal.ReadString(m_content, release);
            result.textId = RecordMarshal.ReadString(m_textId, release);
            result.description = RecordMarshal.ReadString(m_description, release);
            return result;
        }

        public static SpecialData[] getObjectArray(StructArray_Struct array, bool release)
        {
            return RecordMarshal.ReadArray(array, release, (SpecialData_Struct s) => s.getObject(release));
        }

        public static void initObjectArray(ref StructArray_Struct array, SpecialData[] values)
        {
            RecordMarshal.WriteArray(ref array, values, v => new SpecialData_Struct(v));
        }
    }
}
