using System;
using System.Runtime.InteropServices;

namespace Calrito.Sda
{
    /// <summary>
    /// Native record of <see cref="SupportedDtcResult"/>: base-class fields first, then its own, in declaration
    /// order. The layout is mirrored field by field by the native side.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Unicode)]
    internal struct SupportedDtcResult_Struct
    {
        public ExecutionState m_ExecutionState;
        public IntPtr m_Error;
        public StructArray_Struct m_DtcInfos;
        public IntPtr m_Target;

        public SupportedDtcResult_Struct(SupportedDtcResult managed)
        {
            m_ExecutionState = managed.ExecutionState;
            m_Error = managed.Error == null ? IntPtr.Zero : RecordMarshal.ToNative(new SdaError_Struct(managed.Error));
            DtcResult_Struct.initObjectArray(ref m_DtcInfos, managed.DtcInfos);
            m_Target = CFunctions.CopyString(managed.Target);
        }

        /// <summary>
        /// Copies the record into a new SupportedDtcResult; with release set, every native block reachable from
        /// the record is freed afterwards.
        /// </summary>
        public SupportedDtcResult getObject(bool release)
        {
            SupportedDtcResult result = new SupportedDtcResult();
            result.ExecutionState = m_ExecutionState;
            result.Error = m_Error == IntPtr.Zero ? null : RecordMarshal.FromNative<SdaError_Struct>(m_Error, release).getObject(release);
            result.DtcInfos = DtcResult_Struct.getObjectArray(m_DtcInfos, release);
            result.Target = RecordMarshal.ReadString(m_Target, release);
            return result;
        }

        public static SupportedDtcResult[] getObjectArray(StructArray_Struct array, bool release)
        {
            return RecordMarshal.ReadArray(array, release, (SupportedDtcResult_Struct s) => s.getObject(release));
        }

        public static void initObjectArray(ref StructArray_Struct array, SupportedDtcResult[] values)
        {
            RecordMarshal.WriteArray(ref array, values, v => new SupportedDtcResult_Struct(v));
        }
    }
}
