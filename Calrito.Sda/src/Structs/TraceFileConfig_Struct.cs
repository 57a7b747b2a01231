using System;
using System.Runtime.InteropServices;

namespace Calrito.Sda
{
    /// <summary>
    /// Native record of <see cref="TraceFileConfig"/>: base-class fields first, then its own, in declaration
    /// order. The layout is mirrored field by field by the native side.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Unicode)]
    internal struct TraceFileConfig_Struct
    {
        [MarshalAs(UnmanagedType.Bool)] public bool m_UseSubDirectory;
        [MarshalAs(UnmanagedType.Bool)] public bool m_LimitNumberOfTraceFiles;
        [MarshalAs(UnmanagedType.Bool)] public bool m_LimitNumberOfTraceSessions;
        public uint m_MaxNumberOfTraceFiles;
        public uint m_MaxNumberOfTraceSessions;
        public uint m_TraceMaxFileSize;

        public TraceFileConfig_Struct(TraceFileConfig managed)
        {
            m_UseSubDirectory = managed.UseSubDirectory;
            m_LimitNumberOfTraceFiles = managed.LimitNumberOfTraceFiles;
            m_LimitNumberOfTraceSessions = managed.LimitNumberOfTraceSessions;
            m_MaxNumberOfTraceFiles = managed.MaxNumberOfTraceFiles;
            m_MaxNumberOfTraceSessions = managed.MaxNumberOfTraceSessions;
            m_TraceMaxFileSize = managed.TraceMaxFileSize;
        }

        /// <summary>
        /// Copies the record into a new TraceFileConfig; with release set, every native block reachable from
        /// the record is freed afterwards.
        /// </summary>
        public TraceFileConfig getObject(bool release)
        {
            TraceFileConfig result = new TraceFileConfig();
            result.UseSubDirectory = m_UseSubDirectory;
            result.LimitNumberOfTraceFiles = m_LimitNumberOfTraceFiles;
            result.LimitNumberOfTraceSessions = m_LimitNumberOfTraceSessions;
            result.MaxNumberOfTraceFiles = m_MaxNumberOfTraceFiles;
            result.MaxNumberOfTraceSessions = m_MaxNumberOfTraceSessions;
            result.TraceMaxFileSize = m_TraceMaxFileSize;
            return result;
        }

        public static TraceFileConfig[] getObjectArray(StructArray_Struct array, bool release)
        {
            return RecordMarshal.ReadArray(array, release, (TraceFileConfig_Struct s) => s.getObject(release));
        }

        public static void initObjectArray(ref StructArray_Struct array, TraceFileConfig[] values)
        {
            RecordMarshal.WriteArray(ref array, values, v => new TraceFileConfig_Struct(v));
        }
    }
}
