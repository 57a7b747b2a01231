using System;
using System.Runtime.InteropServices;

namespace Calrito.Sda
{
    /// <summary>
    /// Native record of <see cref="MeasurementValueResult"/>: base-class fields first, then its own, in declaration
    /// order. The layout is mirrored field by field by the native side.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Unicode)]
    internal struct MeasurementValueResult_Struct
    {
        public ulong m_Timestamp;
        public ulong m_HardwareTimestamp;
        public IntPtr m_MeasurementValue;
        public IntPtr m_Target;

        public MeasurementValueResult_Struct(MeasurementValueResult managed)
        {
            m_Timestamp = managed.Timestamp;
            m_HardwareTimestamp = managed.HardwareTimestamp;
            m_MeasurementValue = managed.MeasurementValue == null ? IntPtr.Zero : RecordMarshal.ToNative(new ParameterResult_Struct(managed.MeasurementValue));
            m_Target = CFunctions.CopyString(managed.Target);
        }

        /// <summary>
        /// Copies the record into a new MeasurementValueResult; with release set, every native block reachable from
        /// the record is freed afterwards.
        /// </summary>
        public MeasurementValueResult getObject(bool release)
        {
            MeasurementValueResult result = new MeasurementValueResult();
            result.Timestamp = m_Timestamp;
            result.HardwareTimestamp = m_HardwareTimestamp;
            result.MeasurementValue = m_MeasurementValue == IntPtr.Zero ? null : RecordMarshal.FromNative<ParameterResult_Struct>(m_MeasurementValue, release).getObject(release);
            result.Target = RecordMarshal.ReadString(m_Target, release);
            return result;
        }

        public static MeasurementValueResult[] getObjectArray(StructArray_Struct array, bool release)
        {
            return RecordMarshal.ReadArray(array, release, (MeasurementValueResult_Struct s) => s.getObject(release));
        }

        public static void initObjectArray(ref StructArray_Struct array, MeasurementValueResult[] values)
        {
            RecordMarshal.WriteArray(ref array, values, v => new MeasurementValueResult_Struct(v));
        }
    }
}
