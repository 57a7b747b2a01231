using System;
using System.Runtime.InteropServices;

namespace Calrito.Sda
{
    /// <summary>
    /// Native record of <see cref="DoIPParameter"/>: base-class fields first, then its own, in declaration
    /// order. The layout is mirrored field by field by the native side.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Unicode)]
    internal struct DoIPParameter_Struct
    {
        public PreselectionMode m_PreselectionMode;
        public CombinationMode m_CombinationMode;
        public IntPtr m_PreselectionValue;
        public uint m_VehicleDiscoveryTime;
        public StringArray_Struct m_IPAddresses;

        public DoIPParameter_Struct(DoIPParameter managed)
        {
            m_PreselectionMode = managed.PreselectionMode;
            m_CombinationMode = managed.CombinationMode;
            m_PreselectionValue = CFunctions.CopyString(managed.PreselectionValue);
            m_VehicleDiscoveryTime = managed.VehicleDiscoveryTime;
            m_IPAddresses = new StringArray_Struct(managed.IPAddresses);
        }

        /// <summary>
        /// Copies the record into a new DoIPParameter; with release set, every native block reachable from
        /// the record is freed afterwards.
        /// </summary>
        public DoIPParameter getObject(bool release)
        {
            DoIPParameter result = new DoIPParameter();
            result.PreselectionMode = m_PreselectionMode;
            result.CombinationMode = m_CombinationMode;
            result.PreselectionValue = RecordMarshal.ReadString(m_PreselectionValue, release);
            result.VehicleDiscoveryTime = m_VehicleDiscoveryTime;
            result.IPAddresses = RecordMarshal.ReadStrings(ref m_IPAddresses, release);
            return result;
        }

        public static DoIPParameter[] getObjectArray(StructArray_Struct array, bool release)
        {
            return RecordMarshal.ReadArray(array, release, (DoIPParameter_Struct s) => s.getObject(release));
        }

        public static void initObjectArray(ref StructArray_Struct array, DoIPParameter[] values)
        {
            RecordMarshal.WriteArray(ref array, values, v => new DoIPParameter_Struct(v));
        }
    }
}
