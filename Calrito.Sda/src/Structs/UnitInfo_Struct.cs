using System;
using System.Runtime.InteropServices;

namespace Calrito.Sda
{
    /// <summary>
    /// Native record of <see cref="UnitInfo"/>: base-class fields first, then its own, in declaration
    /// order. The layout is mirrored field by field by the native side.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Unicode)]
    internal struct UnitInfo_Struct
    {
        public int m_Length;
        public int m_Current;
        public int m_Mol;
        public int m_Lumen;
        public int m_Mass;
        public int m_Temperature;
        public int m_Time;
        public double m_SiFactor;
        [MarshalAs(UnmanagedType.Bool)] public bool m_SiFactorValid;
        public double m_SiOffset;
        [MarshalAs(UnmanagedType.Bool)] public bool m_SiOffsetValid;

        public UnitInfo_Struct(UnitInfo managed)
        {
            m_Length = managed.Length;
            m_Current = managed.Current;
            m_Mol = managed.Mol;
            m_Lumen = managed.Lumen;
            m_Mass = managed.Mass;
            m_Temperature = managed.Temperature;
            m_Time = managed.Time;
            m_SiFactor = managed.SiFactor;
            m_SiFactorValid = managed.SiFactorValid;
            m_SiOffset = managed.SiOffset;
            m_SiOffsetValid = managed.SiOffsetValid;
        }

        /// <summary>
        /// Copies the record into a new UnitInfo; with release set, every native block reachable from
        /// the record is freed afterwards.
        /// </summary>
        public UnitInfo getObject(bool release)
        {
            UnitInfo result = new UnitInfo();
            result.Length = m_Length;
            result.Current = m_Current;
            result.Mol = m_Mol;
            result.Lumen = m_Lumen;
            result.Mass = m_Mass;
            result.Temperature = m_Temperature;
            result.Time = m_Time;
            result.SiFactor = m_SiFactor;
            result.SiFactorValid = m_SiFactorValid;
            result.SiOffset = m_SiOffset;
            result.SiOffsetValid = m_SiOffsetValid;
            return result;
        }

        public static UnitInfo[] getObjectArray(StructArray_Struct array, bool release)
        {
            return RecordMarshal.ReadArray(array, release, (UnitInfo_Struct s) => s.getObject(release));
        }

        public static void initObjectArray(ref StructArray_Struct array, UnitInfo[] values)
        {
            RecordMarshal.WriteArray(ref array, values, v => new UnitInfo_Struct(v));
        }
    }
}
