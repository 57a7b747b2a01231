using System;
using System.Runtime.InteropServices;

namespace Calrito.Sda
{
    /// <summary>
    /// Native record of <see cref="TransmissionValues"/>: base-class fields first, then its own, in declaration
    /// order. The layout is mirrored field by field by the native side.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Unicode)]
    internal struct TransmissionValues_Struct
    {
        public ulong m_SentBytes;
        public ulong m_ReceivedBytes;
        public ulong m_SentBytesUncompressed;
        public ulong m_ReceivedBytesUncompressed;

        public TransmissionValues_Struct(TransmissionValues managed)
        {
            m_SentBytes = managed.SentBytes;
            m_ReceivedBytes = managed.ReceivedBytes;
            m_SentBytesUncompressed = managed.SentBytesUncompressed;
            m_ReceivedBytesUncompressed = managed.ReceivedBytesUncompressed;
        }

        /// <summary>
        /// Copies the record into a new TransmissionValues; with release set, every native block reachable from
        /// the record is freed afterwards.
        /// </summary>
        public TransmissionValues getObject(bool release)
        {
            TransmissionValues result = new TransmissionValues();
            result.SentBytes = m_SentBytes;
            result.ReceivedBytes = m_ReceivedBytes;
            result.SentBytesUncompressed = m_SentBytesUncompressed;
            result.ReceivedBytesUncompressed = m_ReceivedBytesUncompressed;
            return result;
        }

        public static TransmissionValues[] getObjectArray(StructArray_Struct array, bool release)
        {
            return RecordMarshal.ReadArray(array, release, (TransmissionValues_Struct s) => s.getObject(release));
        }

        public static void initObjectArray(ref StructArray_Struct array, TransmissionValues[] values)
        {
            RecordMarshal.WriteArray(ref array, values, v => new TransmissionValues_Struct(v));
        }
    }
}
