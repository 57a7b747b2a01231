using System;
using System.Runtime.InteropServices;

namespace Calrito.Sda
{
    /// <summary>
    /// Native record of <see cref="ReadMeasurementResult"/>: base-class fields first, then its own, in declaration
    /// order. The layout is mirrored field by field by the native side.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Unicode)]
    internal struct ReadMeasurementResult_Struct
    {
        public StructArray_Struct m_Values;
        public IntPtr m_Error;
        public ExecutionState m_ExecutionState;
        public IntPtr m_Path;
        public IntPtr m_Target;

        public ReadMeasurementResult_Struct(ReadMeasurementResult managed)
        {
            MeasurementValueResult_Struct.initObjectArray(ref m_Values, managed.Values);
            m_Error = managed.Error == null ? IntPtr.Zero : RecordMarshal.ToNative(new SdaError_Struct(managed.Error));
            m_ExecutionState = managed.ExecutionState;
            m_Path = CFunctions.CopyString(managed.Path);
            m_Target = CFunctions.CopyString(managed.Target);
        }

        /// <summary>
        /// Copies the record into a new ReadMeasurementResult; with release set, every native block reachable from
        /// the record is freed afterwards.
        /// </summary>
        public ReadMeasurementResult getObject(bool release)
        {
            ReadMeasurementResult result = new ReadMeasurementResult();
            result.Values = MeasurementValueResult_Struct.getObjectArray(m_Values, release);
            result.Error = m_Error == IntPtr.Zero ? null : RecordMarshal.FromNative<SdaError_Struct>(m_Error, release).getObject(release);
            result.ExecutionState = m_ExecutionState;
            result.Path = RecordMarshal.ReadString(m_Path, release);
            result.Target = RecordMarshal.ReadString(m_Target, release);
            return result;
        }

        public static ReadMeasurementResult[] getObjectArray(StructArray_Struct array, bool release)
        {
            return RecordMarshal.ReadArray(array, release, (ReadMeasurementResult_Struct s) => s.getObject(release));
        }

        public static void initObjectArray(ref StructArray_Struct array, ReadMeasurementResult[] values)
        {
            RecordMarshal.WriteArray(ref array, values, v => new ReadMeasurementResult_Struct(v));
        }
    }
}
