using System;
using System.Runtime.InteropServices;

namespace Calrito.Sda
{
    /// <summary>
    /// Native record of <see cref="SdaStatus"/>: base-class fields first, then its own, in declaration
    /// order. The layout is mirrored field by field by the native side.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Unicode)]
    internal struct SdaStatus_Struct
    {
        public StructArray_Struct m_Servers;
        [MarshalAs(UnmanagedType.Bool)] public bool m_RestartRequested;
        [MarshalAs(UnmanagedType.Bool)] public bool m_StopRequested;
        public ulong m_CallingClientId;
        public IntPtr m_StatusText;

        public SdaStatus_Struct(SdaStatus managed)
        {
            ServerInfo_Struct.initObjectArray(ref m_Servers, managed.Servers);
            m_RestartRequested = managed.RestartRequested;
            m_StopRequested = managed.StopRequested;
            m_CallingClientId = managed.CallingClientId;
            m_StatusText = CFunctions.CopyString(managed.StatusText);
        }

        /// <summary>
        /// Copies the record into a new SdaStatus; with release set, every native block reachable from
        /// the record is freed afterwards.
        /// </summary>
        public SdaStatus getObject(bool release)
        {
            SdaStatus result = new SdaStatus();
            result.Servers = ServerInfo_Struct.getObjectArray(m_Servers, release);
            result.RestartRequested = m_RestartRequested;
            result.StopRequested = m_StopRequested;
            result.CallingClientId = m_CallingClientId;
            result.StatusText = RecordMarshal.ReadString(m_StatusText, release);
            return result;
        }

        public static SdaStatus[] getObjectArray(StructArray_Struct array, bool release)
        {
            return RecordMarshal.ReadArray(array, release, (SdaStatus_Struct s) => s.getObject(release));
        }

        public static void initObjectArray(ref StructArray_Struct array, SdaStatus[] values)
        {
            RecordMarshal.WriteArray(ref array, values, v => new SdaStatus_Struct(v));
        }
    }
}
