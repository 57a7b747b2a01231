using System;
using System.Runtime.InteropServices;

namespace Calrito.Sda
{
    /// <summary>
    /// Native record of <see cref="UnlockResult"/>: base-class fields first, then its own, in declaration
    /// order. The layout is mirrored field by field by the native side.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Unicode)]
    internal struct UnlockResult_Struct
    {
        public ulong m_UnlockHandle;
        public StructArray_Struct m_ServiceResults;

        public UnlockResult_Struct(UnlockResult managed)
        {
            m_UnlockHandle = managed.UnlockHandle;
            ServiceResult_Struct.initObjectArray(ref m_ServiceResults, managed.ServiceResults);
        }

        /// <summary>
        /// Copies the record into a new UnlockResult; with release set, every native block reachable from
        /// the record is freed afterwards.
        /// </summary>
        public UnlockResult getObject(bool release)
        {
            UnlockResult result = new UnlockResult();
            result.UnlockHandle = m_UnlockHandle;
            result.ServiceResults = ServiceResult_Struct.getObjectArray(m_ServiceResults, release);
            return result;
        }

        public static UnlockResult[] getObjectArray(StructArray_Struct array, bool release)
        {
            return RecordMarshal.ReadArray(array, release, (UnlockResult_Struct s) => s.getObject(release));
        }

        public static void initObjectArray(ref StructArray_Struct array, UnlockResult[] values)
        {
            RecordMarshal.WriteArray(ref array, values, v => new UnlockResult_Struct(v));
        }
    }
}
