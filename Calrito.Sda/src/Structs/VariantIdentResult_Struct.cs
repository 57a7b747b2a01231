using System;
using System.Runtime.InteropServices;

namespace Calrito.Sda
{
    /// <summary>
    /// Native record of <see cref="VariantIdentResult"/>: base-class fields first, then its own, in declaration
    /// order. The layout is mirrored field by field by the native side.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Unicode)]
    internal struct VariantIdentResult_Struct
    {
        public IntPtr m_Variant;
        public IntPtr m_Target;
        public ExecutionState m_ExecutionState;
        public IntPtr m_Error;

        public VariantIdentResult_Struct(VariantIdentResult managed)
        {
            m_Variant = CFunctions.CopyString(managed.Variant);
            m_Target = CFunctions.CopyString(managed.Target);
            m_ExecutionState = managed.ExecutionState;
            m_Error = managed.Error == null ? IntPtr.Zero : RecordMarshal.ToNative(new SdaError_Struct(managed.Error));
        }

        /// <summary>
        /// Copies the record into a new VariantIdentResult; with release set, every native block reachable from
        /// the record is freed afterwards.
        /// </summary>
        public VariantIdentResult getObject(bool release)
        {
            VariantIdentResult result = new VariantIdentResult();
            result.Variant = RecordMarshal.ReadString(m_Variant, release);
            result.Target = RecordMarshal.ReadString(m_Target, release);
            result.ExecutionState = m_ExecutionState;
            result.Error = m_Error == IntPtr.Zero ? null : RecordMarshal.FromNative<SdaError_Struct>(m_Error, release).getObject(release);
            return result;
        }

        public static VariantIdentResult[] getObjectArray(StructArray_Struct array, bool release)
        {
            return RecordMarshal.ReadArray(array, release, (VariantIdentResult_Struct s) => s.getObject(release));
        }

        public static void initObjectArray(ref StructArray_Struct array, VariantIdentResult[] values)
        {
            RecordMarshal.WriteArray(ref array, values, v => new VariantIdentResult_Struct(v));
        }
    }
}
