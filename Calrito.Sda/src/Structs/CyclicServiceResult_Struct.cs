using System;
using System.Runtime.InteropServices;

namespace Calrito.Sda
{
    /// <summary>
    /// Native record of <see cref="CyclicServiceResult"/>: base-class fields first, then its own, in declaration
    /// order. The layout is mirrored field by field by the native side.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Unicode)]
    internal struct CyclicServiceResult_Struct
    {
        public StructArray_Struct m_Results;
        public IntPtr m_Error;
        public ulong m_Handle;

        public CyclicServiceResult_Struct(CyclicServiceResult managed)
        {
            ServiceResult_Struct.initObjectArray(ref m_Results, managed.Results);
            m_Error = managed.Error == null ? IntPtr.Zero : RecordMarshal.ToNative(new SdaError_Struct(managed.Error));
            m_Handle = managed.Handle;
        }

        /// <summary>
        /// Copies the record into a new CyclicServiceResult; with release set, every native block reachable from
        /// the record is freed afterwards.
        /// </summary>
        public CyclicServiceResult getObject(bool release)
        {
            CyclicServiceResult result = new CyclicServiceResult();
            result.Results = ServiceResult_Struct.getObjectArray(m_Results, release);
            result.Error = m_Error == IntPtr.Zero ? null : RecordMarshal.FromNative<SdaError_Struct>(m_Error, release).getObject(release);
            result.Handle = m_Handle;
            return result;
        }

        public static CyclicServiceResult[] getObjectArray(StructArray_Struct array, bool release)
        {
            return RecordMarshal.ReadArray(array, release, (CyclicServiceResult_Struct s) => s.getObject(release));
        }

        public static void initObjectArray(ref StructArray_Struct array, CyclicServiceResult[] values)
        {
            RecordMarshal.WriteArray(ref array, values, v => new CyclicServiceResult_Struct(v));
        }
    }
}
