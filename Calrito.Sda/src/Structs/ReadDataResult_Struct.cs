using System;
using System.Runtime.InteropServices;

namespace Calrito.Sda
{
    /// <summary>
    /// Native record of <see cref="ReadDataResult"/>: base-class fields first, then its own, in declaration
    /// order. The layout is mirrored field by field by the native side.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Unicode)]
    internal struct ReadDataResult_Struct
    {
        public IntPtr m_Name;
        public ExecutionState m_ExecutionState;
        public IntPtr m_Error;
        public IntPtr m_Target;
        public StructArray_Struct m_Values;

        public ReadDataResult_Struct(ReadDataResult managed)
        {
            m_Name = CFunctions.CopyString(managed.Name);
            m_ExecutionState = managed.ExecutionState;
            m_Error = managed.Error == null ? IntPtr.Zero : RecordMarshal.ToNative(new SdaError_Struct(managed.Error));
            m_Target = CFunctions.CopyString(managed.Target);
            ParameterResult_Struct.initObjectArray(ref m_Values, managed.Values);
        }

        /// <summary>
        /// Copies the record into a new ReadDataResult; with release set, every native block reachable from
        /// the record is freed afterwards.
        /// </summary>
        public ReadDataResult getObject(bool release)
        {
            ReadDataResult result = new ReadDataResult();
            result.Name = RecordMarshal.ReadString(m_Name, release);
            result.ExecutionState = m_ExecutionState;
            result.Error = m_Error == IntPtr.Zero ? null : RecordMarshal.FromNative<SdaError_Struct>(m_Error, release).getObject(release);
            result.Target = RecordMarshal.ReadString(m_Target, release);
            result.Values = ParameterResult_Struct.getObjectArray(m_Values, release);
            return result;
        }

        public static ReadDataResult[] getObjectArray(StructArray_Struct array, bool release)
        {
            return RecordMarshal.ReadArray(array, release, (ReadDataResult_Struct s) => s.getObject(release));
        }

        public static void initObjectArray(ref StructArray_Struct array, ReadDataResult[] values)
        {
            RecordMarshal.WriteArray(ref array, values, v => new ReadDataResult_Struct(v));
        }
    }
}
