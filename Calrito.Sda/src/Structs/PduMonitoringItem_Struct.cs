using System;
using System.Runtime.InteropServices;

namespace Calrito.Sda
{
    /// <summary>
    /// Native record of <see cref="PduMonitoringItem"/>: base-class fields first, then its own, in declaration
    /// order. The layout is mirrored field by field by the native side.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Unicode)]
    internal struct PduMonitoringItem_Struct
    {
        public PduMonitorMessageType m_Type;
        public IntPtr m_Message;
        public IntPtr m_MvciError;
        public ulong m_Timestamp;
        public IntPtr m_Source;
        public IntPtr m_Service;
        public IntPtr m_AdditionalError;

        public PduMonitoringItem_Struct(PduMonitoringItem managed)
        {
            m_Type = managed.Type;
            m_Message = CFunctions.CopyArray(managed.Message);
            m_MvciError = managed.MvciError == null ? IntPtr.Zero : RecordMarshal.ToNative(new MvciServerError_Struct(managed.MvciError));
            m_Timestamp = managed.Timestamp;
            m_Source = CFunctions.CopyString(managed.Source);
            m_Service = CFunctions.CopyString(managed.Service);
            m_AdditionalError = CFunctions.CopyString(managed.AdditionalError);
        }

        /// <summary>
        /// Copies the record into a new PduMonitoringItem; with release set, every native block reachable from
        /// the record is freed afterwards.
        /// </summary>
        public PduMonitoringItem getObject(bool release)
        {
            PduMonitoringItem result = new PduMonitoringItem();
            result.Type = m_Type;
            result.Message = RecordMarshal.ReadBytes(m_Message, release);
            result.MvciError = m_MvciError == IntPtr.Zero ? null : RecordMarshal.FromNative<MvciServerError_Struct>(m_MvciError, release).getObject(release);
            result.Timestamp = m_Timestamp;
            result.Source = RecordMarshal.ReadString(m_Source, release);
            result.Service = RecordMarshal.ReadString(m_Service, release);
            result.AdditionalError = RecordMarshal.ReadString(m_AdditionalError, release);
            return result;
        }

        public static PduMonitoringItem[] getObjectArray(StructArray_Struct array, bool release)
        {
            return RecordMarshal.ReadArray(array, release, (PduMonitoringItem_Struct s) => s.getObject(release));
        }

        public static void initObjectArray(ref StructArray_Struct array, PduMonitoringItem[] values)
        {
            RecordMarshal.WriteArray(ref array, values, v => new PduMonitoringItem_Struct(v));
        }
    }
}
