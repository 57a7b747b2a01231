using System;
using System.Runtime.InteropServices;

namespace Calrito.Sda
{
    /// <summary>
    /// Native record of <see cref="ClearDtcResult"/>: base-class fields first, then its own, in declaration
    /// order. The layout is mirrored field by field by the native side.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Unicode)]
    internal struct ClearDtcResult_Struct
    {
        public ExecutionState m_ExecutionState;
        public IntPtr m_Error;
        public IntPtr m_Target;

        public ClearDtcResult_Struct(ClearDtcResult managed)
        {
            m_ExecutionState = managed.ExecutionState;
            m_Error = managed.Error == null ? IntPtr.Zero : RecordMarshal.ToNative(new SdaError_Struct(managed.Error));
            m_Target = CFunctions.CopyString(managed.Target);
        }

        /// <summary>
        /// Copies the record into a new ClearDtcResult; with release set, every native block reachable from
        /// the record is freed afterwards.
        /// </summary>
        public ClearDtcResult getObject(bool release)
        {
            ClearDtcResult result = new ClearDtcResult();
            result.ExecutionState = m_ExecutionState;
            result.Error = m_Error == IntPtr.Zero ? null : RecordMarshal.FromNative<SdaError_Struct>(m_Error, release).getObject(release);
            result.Target = RecordMarshal.ReadString(m_Target, release);
            return result;
        }

        public static ClearDtcResult[] getObjectArray(StructArray_Struct array, bool release)
        {
            return RecordMarshal.ReadArray(array, release, (ClearDtcResult_Struct s) => s.getObject(release));
        }

        public static void initObjectArray(ref StructArray_Struct array, ClearDtcResult[] values)
        {
            RecordMarshal.WriteArray(ref array, values, v => new ClearDtcResult_Struct(v));
        }
    }
}
