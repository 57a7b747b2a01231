using System;
using System.Runtime.InteropServices;

namespace Calrito.Sda
{
    /// <summary>
    /// Native record of <see cref="SpecialDataGroup"/>: base-class fields first, then its own, in declaration
    /// order. The layout is mirrored field by field by the native side.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Unicode)]
    internal struct SpecialDataGroup_Struct
    {
        public StructArray_Struct m_SpecialData;

        public SpecialDataGroup_Struct(SpecialDataGroup managed)
        {
            SpecialData_Struct.initObjectArray(ref m_SpecialData, managed.SpecialData);
        }

        /// <summary>
        /// Copies the record into a new SpecialDataGroup; with release set, every native block reachable from
        /// the record is freed afterwards.
        /// </summary>
        public SpecialDataGroup getObject(bool release)
        {
            SpecialDataGroup result = new SpecialDataGroup();
            result.SpecialData = SpecialData_Struct.getObjectArray(m_SpecialData, release);
            return result;
        }

        public static SpecialDataGroup[] getObjectArray(StructArray_Struct array, bool release)
        {
            return RecordMarshal.ReadArray(array, release, (SpecialDataGroup_Struct s) => s.getObject(release));
        }

        public static void initObjectArray(ref StructArray_Struct array, SpecialDataGroup[] values)
        {
            RecordMarshal.WriteArray(ref array, values, v => new SpecialDataGroup_Struct(v));
        }
    }
}
