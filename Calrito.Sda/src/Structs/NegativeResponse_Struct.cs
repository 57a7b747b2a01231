using System;
using System.Runtime.InteropServices;

namespace Calrito.Sda
{
    /// <summary>
    /// Native record of <see cref="NegativeResponse"/>: base-class fields first, then its own, in declaration
    /// order. The layout is mirrored field by field by the native side.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Unicode)]
    internal struct NegativeResponse_Struct
    {
        public uint m_Nrc;
        public IntPtr m_NrcText;
        public ulong m_Timestamp;
        public ulong m_HardwareTimestamp;
        public IntPtr m_Pdu;

        public NegativeResponse_Struct(NegativeResponse managed)
        {
            m_Nrc = managed.Nrc;
            m_NrcText = CFunctions.CopyString(managed.NrcText);
            m_Timestamp = managed.Timestamp;
            m_HardwareTimestamp = managed.HardwareTimestamp;
            m_Pdu = CFunctions.CopyArray(managed.Pdu);
        }

        /// <summary>
        /// Copies the record into a new NegativeResponse; with release set, every native block reachable from
        /// the record is freed afterwards.
        /// </summary>
        public NegativeResponse getObject(bool release)
        {
            NegativeResponse result = new NegativeResponse();
            result.Nrc = m_Nrc;
            result.NrcText = RecordMarshal.ReadString(m_NrcText, release);
            result.Timestamp = m_Timestamp;
            result.HardwareTimestamp = m_HardwareTimestamp;
            result.Pdu = RecordMarshal.ReadBytes(m_Pdu, release);
            return result;
        }

        public static NegativeResponse[] getObjectArray(StructArray_Struct array, bool release)
        {
            return RecordMarshal.ReadArray(array, release, (NegativeResponse_Struct s) => s.getObject(release));
        }

        public static void initObjectArray(ref StructArray_Struct array, NegativeResponse[] values)
        {
            RecordMarshal.WriteArray(ref array, values, v => new NegativeResponse_Struct(v));
        }
    }
}
