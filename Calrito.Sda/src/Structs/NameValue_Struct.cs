using System;
using System.Runtime.InteropServices;

namespace Calrito.Sda
{
    /// <summary>
    /// Native record of <see cref="NameValue"/>: base-class fields first, then its own, in declaration
    /// order. The layout is mirrored field by field by the native side.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Unicode)]
    internal struct NameValue_Struct
    {
        public IntPtr m_Name;
        public IntPtr m_Value;

        public NameValue_Struct(NameValue managed)
        {
            m_Name = CFunctions.CopyString(managed.Name);
            m_Value = CFunctions.CopyString(managed.Value);
        }

        /// <summary>
        /// Copies the record into a new NameValue; with release set, every native block reachable from
        /// the record is freed afterwards.
        /// </summary>
        public NameValue getObject(bool release)
        {
            NameValue result = new NameValue();
            result.Name = RecordMarshal.ReadString(m_Name, release);
            result.Value = RecordMarshal.ReadString(m_Value, release);
            return result;
        }

        public static NameValue[] getObjectArray(StructArray_Struct array, bool release)
        {
            return RecordMarshal.ReadArray(array, release, (NameValue_Struct s) => s.getObject(release));
        }

        public static void initObjectArray(ref StructArray_Struct array, NameValue[] values)
        {
            RecordMarshal.WriteArray(ref array, values, v => new NameValue_Struct(v));
        }
    }
}
