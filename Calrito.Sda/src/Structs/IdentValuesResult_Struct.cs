using System;
using System.Runtime.InteropServices;

namespace Calrito.Sda
{
    /// <summary>
    /// Native record of <see cref="IdentValuesResult"/>: base-class fields first, then its own, in declaration
    /// order. The layout is mirrored field by field by the native side.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Unicode)]
    internal struct IdentValuesResult_Struct
    {
        public IntPtr m_Variant;
        public ExecutionState m_ExecutionState;
        public IntPtr m_Target;
        public IntPtr m_Error;
        public StructArray_Struct m_IdentificationValues;

        public IdentValuesResult_Struct(IdentValuesResult managed)
        {
            m_Variant = CFunctions.CopyString(managed.Variant);
            m_ExecutionState = managed.ExecutionState;
            m_Target = CFunctions.CopyString(managed.Target);
            m_Error = managed.Error == null ? IntPtr.Zero : RecordMarshal.ToNative(new SdaError_Struct(managed.Error));
            ParameterResult_Struct.initObjectArray(ref m_IdentificationValues, managed.IdentificationValues);
        }

        /// <summary>
        /// Copies the record into a new IdentValuesResult; with release set, every native block reachable from
        /// the record is freed afterwards.
        /// </summary>
        public IdentValuesResult getObject(bool release)
        {
            IdentValuesResult result = new IdentValuesResult();
            result.Variant = RecordMarshal.ReadString(m_Variant, release);
            result.ExecutionState = m_ExecutionState;
            result.Target = RecordMarshal.ReadString(m_Target, release);
            result.Error = m_Error == IntPtr.Zero ? null : RecordMarshal.FromNative<SdaError_Struct>(m_Error, release).getObject(release);
            result.IdentificationValues = ParameterResult_Struct.getObjectArray(m_IdentificationValues, release);
            return result;
        }

        public static IdentValuesResult[] getObjectArray(StructArray_Struct array, bool release)
        {
            return RecordMarshal.ReadArray(array, release, (IdentValuesResult_Struct s) => s.getObject(release));
        }

        public static void initObjectArray(ref StructArray_Struct array, IdentValuesResult[] values)
        {
            RecordMarshal.WriteArray(ref array, values, v => new IdentValuesResult_Struct(v));
        }
    }
}
