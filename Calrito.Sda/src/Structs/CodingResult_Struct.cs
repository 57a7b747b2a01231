using System;
using System.Runtime.InteropServices;

namespace Calrito.Sda
{
    /// <summary>
    /// Native record of <see cref="CodingResult"/>: base-class fields first, then its own, in declaration
    /// order. The layout is mirrored field by field by the native side.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Unicode)]
    internal struct CodingResult_Struct
    {
        public IntPtr m_Target;
        public StructArray_Struct m_CodingStrings;
        public IntPtr m_Error;
        public ExecutionState m_ExecutionState;

        public CodingResult_Struct(CodingResult managed)
        {
            m_Target = CFunctions.CopyString(managed.Target);
            CodingString_Struct.initObjectArray(ref m_CodingStrings, managed.CodingStrings);
            m_Error = managed.Error == null ? IntPtr.Zero : RecordMarshal.ToNative(new SdaError_Struct(managed.Error));
            m_ExecutionState = managed.ExecutionState;
        }

        /// <summary>
        /// Copies the record into a new CodingResult; with release set, every native block reachable from
        /// the record is freed afterwards.
        /// </summary>
        public CodingResult getObject(bool release)
        {
            CodingResult result = new CodingResult();
            result.Target = RecordMarshal.ReadString(m_Target, release);
            result.CodingStrings = CodingString_Struct.getObjectArray(m_CodingStrings, release);
            result.Error = m_Error == IntPtr.Zero ? null : RecordMarshal.FromNative<SdaError_Struct>(m_Error, release).getObject(release);
            result.ExecutionState = m_ExecutionState;
            return result;
        }

        public static CodingResult[] getObjectArray(StructArray_Struct array, bool release)
        {
            return RecordMarshal.ReadArray(array, release, (CodingResult_Struct s) => s.getObject(release));
        }

        public static void initObjectArray(ref StructArray_Struct array, CodingResult[] values)
        {
            RecordMarshal.WriteArray(ref array, values, v => new CodingResult_Struct(v));
        }
    }
}
