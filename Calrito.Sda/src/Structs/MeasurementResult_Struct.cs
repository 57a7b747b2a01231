using System;
using System.Runtime.InteropServices;

namespace Calrito.Sda
{
    /// <summary>
    /// Native record of <see cref="MeasurementResult"/>: base-class fields first, then its own, in declaration
    /// order. The layout is mirrored field by field by the native side.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Unicode)]
    internal struct MeasurementResult_Struct
    {
        public StructArray_Struct m_Values;
        public IntPtr m_Error;
        public ulong m_Handle;

        public MeasurementResult_Struct(MeasurementResult managed)
        {
            MeasurementValueResult_Struct.initObjectArray(ref m_Values, managed.Values);
            m_Error = managed.Error == null ? IntPtr.Zero : RecordMarshal.ToNative(new SdaError_Struct(managed.Error));
            m_Handle = managed.Handle;
        }

        /// <summary>
        /// Copies the record into a new MeasurementResult; with release set, every native block reachable from
        /// the record is freed afterwards.
        /// </summary>
        public MeasurementResult getObject(bool release)
        {
            MeasurementResult result = new MeasurementResult();
            result.Values = MeasurementValueResult_Struct.getObjectArray(m_Values, release);
            result.Error = m_Error == IntPtr.Zero ? null : RecordMarshal.FromNative<SdaError_Struct>(m_Error, release).getObject(release);
            result.Handle = m_Handle;
            return result;
        }

        public static MeasurementResult[] getObjectArray(StructArray_Struct array, bool release)
        {
            return RecordMarshal.ReadArray(array, release, (MeasurementResult_Struct s) => s.getObject(release));
        }

        public static void initObjectArray(ref StructArray_Struct array, MeasurementResult[] values)
        {
            RecordMarshal.WriteArray(ref array, values, v => new MeasurementResult_Struct(v));
        }
    }
}
