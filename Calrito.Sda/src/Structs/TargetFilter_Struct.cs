using System;
using System.Runtime.InteropServices;

namespace Calrito.Sda
{
    /// <summary>
    /// Native record of <see cref="TargetFilter"/>: base-class fields first, then its own, in declaration
    /// order. The layout is mirrored field by field by the native side.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Unicode)]
    internal struct TargetFilter_Struct
    {
        public IntPtr m_RegexString;
        [MarshalAs(UnmanagedType.Bool)] public bool m_Stop;
        public uint m_LogicalAddress;

        public TargetFilter_Struct(TargetFilter managed)
        {
            m_RegexString = CFunctions.CopyString(managed.RegexString);
            m_Stop = managed.Stop;
            m_LogicalAddress = managed.LogicalAddress;
        }

        /// <summary>
        /// Copies the record into a new TargetFilter; with release set, every native block reachable from
        /// the record is freed afterwards.
        /// </summary>
        public TargetFilter getObject(bool release)
        {
            TargetFilter result = new TargetFilter();
            result.RegexString = RecordMarshal.ReadString(m_RegexString, release);
            result.Stop = m_Stop;
            result.LogicalAddress = m_LogicalAddress;
            return result;
        }

        public static TargetFilter[] getObjectArray(StructArray_Struct array, bool release)
        {
            return RecordMarshal.ReadArray(array, release, (TargetFilter_Struct s) => s.getObject(release));
        }

        public static void initObjectArray(ref StructArray_Struct array, TargetFilter[] values)
        {
            RecordMarshal.WriteArray(ref array, values, v => new TargetFilter_Struct(v));
        }
    }
}
