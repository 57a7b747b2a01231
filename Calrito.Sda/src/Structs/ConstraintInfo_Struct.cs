using System;
using System.Runtime.InteropServices;

namespace Calrito.Sda
{
    /// <summary>
    /// Native record of <see cref="ConstraintInfo"/>: base-class fields first, then its own, in declaration
    /// order. The layout is mirrored field by field by the native side.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Unicode)]
    internal struct ConstraintInfo_Struct
    {
        public IntPtr m_LowerLimit;
        public IntPtr m_UpperLimit;
        [MarshalAs(UnmanagedType.Bool)] public bool m_IsComputed;
        public StructArray_Struct m_ScaleConstraints;

        public ConstraintInfo_Struct(ConstraintInfo managed)
        {
            m_LowerLimit = CFunctions.CopyString(managed.LowerLimit);
            m_UpperLimit = CFunctions.CopyString(managed.UpperLimit);
            m_IsComputed = managed.IsComputed;
            ScaleConstraintInfo_Struct.initObjectArray(ref m_ScaleConstraints, managed.ScaleConstraints);
        }

        /// <summary>
        /// Copies the record into a new ConstraintInfo; with release set, every native block reachable from
        /// the record is freed afterwards.
        /// </summary>
        public ConstraintInfo getObject(bool release)
        {
            ConstraintInfo result = new ConstraintInfo();
            result.LowerLimit = RecordMarshal.ReadString(m_LowerLimit, release);
            result.UpperLimit = RecordMarshal.ReadString(m_UpperLimit, release);
            result.IsComputed = m_IsComputed;
            result.ScaleConstraints = ScaleConstraintInfo_Struct.getObjectArray(m_ScaleConstraints, release);
            return result;
        }

        public static ConstraintInfo[] getObjectArray(StructArray_Struct array, bool release)
        {
            return RecordMarshal.ReadArray(array, release, (ConstraintInfo_Struct s) => s.getObject(release));
        }

        public static void initObjectArray(ref StructArray_Struct array, ConstraintInfo[] values)
        {
            RecordMarshal.WriteArray(ref array, values, v => new ConstraintInfo_Struct(v));
        }
    }
}
