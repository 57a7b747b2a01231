using System;
using System.Runtime.InteropServices;

namespace Calrito.Sda
{
    /// <summary>
    /// Native record of <see cref="EcuLogicalLink"/>: base-class fields first, then its own, in declaration
    /// order. The layout is mirrored field by field by the native side.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Unicode)]
    internal struct EcuLogicalLink_Struct
    {
        public IntPtr m_Name;
        public IntPtr m_LocationAccessKey;

        public EcuLogicalLink_Struct(EcuLogicalLink managed)
        {
            m_Name = CFunctions.CopyString(managed.Name);
            m_LocationAccessKey = CFunctions.CopyString(managed.LocationAccessKey);
        }

        /// <summary>
        /// Copies the record into a new EcuLogicalLink; with release set, every native block reachable from
        /// the record is freed afterwards.
        /// </summary>
        public EcuLogicalLink getObject(bool release)
        {
            EcuLogicalLink result = new EcuLogicalLink();
            result.Name = RecordMarshal.ReadString(m_Name, release);
            result.LocationAccessKey = RecordMarshal.ReadString(m_LocationAccessKey, release);
            return result;
        }

        public static EcuLogicalLink[] getObjectArray(StructArray_Struct array, bool release)
        {
            return RecordMarshal.ReadArray(array, release, (EcuLogicalLink_Struct s) => s.getObject(release));
        }

        public static void initObjectArray(ref StructArray_Struct array, EcuLogicalLink[] values)
        {
            RecordMarshal.WriteArray(ref array, values, v => new EcuLogicalLink_Struct(v));
        }
    }
}
