using System;
using System.Runtime.InteropServices;

namespace Calrito.Sda
{
    /// <summary>
    /// Native record of <see cref="RequestResult"/>: base-class fields first, then its own, in declaration
    /// order. The layout is mirrored field by field by the native side.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Unicode)]
    internal struct RequestResult_Struct
    {
        public IntPtr m_Error;
        public IntPtr m_Pdu;
        public ulong m_Timestamp;
        public ulong m_HardwareTimestamp;
        public StructArray_Struct m_Parameters;

        public RequestResult_Struct(RequestResult managed)
        {
            m_Error = managed.Error == null ? IntPtr.Zero : RecordMarshal.ToNative(new SdaError_Struct(managed.Error));
            m_Pdu = CFunctions.CopyArray(managed.Pdu);
            m_Timestamp = managed.Timestamp;
            m_HardwareTimestamp = managed.HardwareTimestamp;
            ParameterResult_Struct.initObjectArray(ref m_Parameters, managed.Parameters);
        }

        /// <summary>
        /// Copies the record into a new RequestResult; with release set, every native block reachable from
        /// the record is freed afterwards.
        /// </summary>
        public RequestResult getObject(bool release)
        {
            RequestResult result = new RequestResult();
            result.Error = m_Error == IntPtr.Zero ? null : RecordMarshal.FromNative<SdaError_Struct>(m_Error, release).getObject(release);
            result.Pdu = RecordMarshal.ReadBytes(m_Pdu, release);
            result.Timestamp = m_Timestamp;
            result.HardwareTimestamp = m_HardwareTimestamp;
            result.Parameters = ParameterResult_Struct.getObjectArray(m_Parameters, release);
            return result;
        }

        public static RequestResult[] getObjectArray(StructArray_Struct array, bool release)
        {
            return RecordMarshal.ReadArray(array, release, (RequestResult_Struct s) => s.getObject(release));
        }

        public static void initObjectArray(ref StructArray_Struct array, RequestResult[] values)
        {
            RecordMarshal.WriteArray(ref array, values, v => new RequestResult_Struct(v));
        }
    }
}
