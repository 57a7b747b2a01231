using System;
using System.Runtime.InteropServices;

namespace Calrito.Sda
{
    /// <summary>
    /// Native record of <see cref="ReadDtcResult"/>: base-class fields first, then its own, in declaration
    /// order. The layout is mirrored field by field by the native side.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Unicode)]
    internal struct ReadDtcResult_Struct
    {
        public IntPtr m_Target;
        [MarshalAs(UnmanagedType.Bool)] public bool m_DtcSupported;
        public ExecutionState m_ExecutionState;
        public IntPtr m_Error;
        public StructArray_Struct m_CurrentDtcs;

        public ReadDtcResult_Struct(ReadDtcResult managed)
        {
            m_Target = CFunctions.CopyString(managed.Target);
            m_DtcSupported = managed.DtcSupported;
            m_ExecutionState = managed.ExecutionState;
            m_Error = managed.Error == null ? IntPtr.Zero : RecordMarshal.ToNative(new SdaError_Struct(managed.Error));
            DtcResult_Struct.initObjectArray(ref m_CurrentDtcs, managed.CurrentDtcs);
        }

        /// <summary>
        /// Copies the record into a new ReadDtcResult; with release set, every native block reachable from
        /// the record is freed afterwards.
        /// </summary>
        public ReadDtcResult getObject(bool release)
        {
            ReadDtcResult result = new ReadDtcResult();
            result.Target = RecordMarshal.ReadString(m_Target, release);
            result.DtcSupported = m_DtcSupported;
            result.ExecutionState = m_ExecutionState;
            result.Error = m_Error == IntPtr.Zero ? null : RecordMarshal.FromNative<SdaError_Struct>(m_Error, release).getObject(release);
            result.CurrentDtcs = DtcResult_Struct.getObjectArray(m_CurrentDtcs, release);
            return result;
        }

        public static ReadDtcResult[] getObjectArray(StructArray_Struct array, bool release)
        {
            return RecordMarshal.ReadArray(array, release, (ReadDtcResult_Struct s) => s.getObject(release));
        }

        public static void initObjectArray(ref StructArray_Struct array, ReadDtcResult[] values)
        {
            RecordMarshal.WriteArray(ref array, values, v => new ReadDtcResult_Struct(v));
        }
    }
}
