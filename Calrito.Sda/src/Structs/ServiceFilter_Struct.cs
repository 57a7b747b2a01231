using System;
using System.Runtime.InteropServices;

namespace Calrito.Sda
{
    /// <summary>
    /// Native record of <see cref="ServiceFilter"/>: base-class fields first, then its own, in declaration
    /// order. The layout is mirrored field by field by the native side.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Unicode)]
    internal struct ServiceFilter_Struct
    {
        public IntPtr m_RegexString;
        [MarshalAs(UnmanagedType.Bool)] public bool m_Stop;

        public ServiceFilter_Struct(ServiceFilter managed)
        {
            m_RegexString = CFunctions.CopyString(managed.RegexString);
            m_Stop = managed.Stop;
        }

        /// <summary>
        /// Copies the record into a new ServiceFilter; with release set, every native block reachable from
        /// the record is freed afterwards.
        /// </summary>
        public ServiceFilter getObject(bool release)
        {
            ServiceFilter result = new ServiceFilter();
            result.RegexString = RecordMarshal.ReadString(m_RegexString, release);
            result.Stop = m_Stop;
            return result;
        }

        public static ServiceFilter[] getObjectArray(StructArray_Struct array, bool release)
        {
            return RecordMarshal.ReadArray(array, release, (ServiceFilter_Struct s) => s.getObject(release));
        }

        public static void initObjectArray(ref StructArray_Struct array, ServiceFilter[] values)
        {
            RecordMarshal.WriteArray(ref array, values, v => new ServiceFilter_Struct(v));
        }
    }
}
