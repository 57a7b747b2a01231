/*
 * Converts the runtime trace and path settings between the managed DtsConfig and a flat native
 * record. The constructor copies the flags and the trace level directly. It stores the optional
 * trace file settings as a pointer to a separate TraceFileConfig_Struct record and turns each of
 * the seven path and address strings into a native string copy. getObject reads the same fields
 * back in the same order, resolving the nested record only when its pointer is non-zero. The
 * static helpers apply both directions to arrays of configs.
 */
using System;
using System.Runtime.InteropServices;

namespace Calrito.Sda
{
    /// <summary>
    /// Native record of <see cref="DtsConfig"/>: base-class fields first, then its own, in declaration
    /// order. The layout is mirrored field by field by the native side.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Unicode)]
    internal struct DtsConfig_Struct
    {
        /// <summary>
        /// Every bool here is a 4-byte Win32 BOOL, so the first seven value fields take 28 bytes:
        /// three flags at offsets 0, 4 and 8, the trace level at 12, and three more flags at 16, 20
        /// and 24.
        /// </summary>
        [MarshalAs(UnmanagedType.Bool)] public bool m_ClientCallTrace;
        [MarshalAs(UnmanagedType.Bool)] public bool m_PduApiTrace;
        [MarshalAs(UnmanagedType.Bool)] public bool m_PduApiTraceMergeMode;
        /// <summary>
        /// The trace level is a plain 32-bit value copied unchanged in both directions; no range is
        /// checked here.
        /// </summary>
        public uint m_DebugTraceLevel;
        [MarshalAs(UnmanagedType.Bool)] public bool m_DebugTraceMergeMode;
        [MarshalAs(UnmanagedType.Bool)] public bool m_JavaJobTrace;
        [MarshalAs(UnmanagedType.Bool)] public bool m_TcpLogging;
        /// <summary>
        /// With Pack = 4 the pointers need no padding after offset 28. In a 64-bit process the
        /// eight pointers occupy bytes 28 through 91, for a 92-byte record, and in a 32-bit process
        /// bytes 28 through 59, for 60 bytes. The native definition has to produce the same offsets
        /// for the bitness in use.
        /// </summary>
        public IntPtr m_TraceFileConfig;
        public IntPtr m_ProjectPath;
        public IntPtr m_SystemTracePath;
        public IntPtr m_CurrentTracePath;
        public IntPtr m_JvmLocation;
        public IntPtr m_JavaCompilerLocation;
        public IntPtr m_LoggingAddress;
        public IntPtr m_VehicleReportPath;

        public DtsConfig_Struct(DtsConfig managed)
        {
            m_ClientCallTrace = managed.ClientCallTrace;
            m_PduApiTrace = managed.PduApiTrace;
            m_PduApiTraceMergeMode = managed.PduApiTraceMergeMode;
            m_DebugTraceLevel = managed.DebugTraceLevel;
            m_DebugTraceMergeMode = managed.DebugTraceMergeMode;
            m_JavaJobTrace = managed.JavaJobTrace;
            m_TcpLogging = managed.TcpLogging;
            // A null TraceFileConfig becomes IntPtr.Zero rather than an empty record, and
            // getObject reads it back as null.
            m_TraceFileConfig = managed.TraceFileConfig == null ? IntPtr.Zero : RecordMarshal.ToNative(new TraceFileConfig_Struct(managed.TraceFileConfig));
            m_ProjectPath = CFunctions.CopyString(managed.ProjectPath);
            m_SystemTracePath = CFunctions.CopyString(managed.SystemTracePath);
            m_CurrentTracePath = CFunctions.CopyString(managed.CurrentTracePath);
            m_JvmLocation = CFunctions.CopyString(managed.JvmLocation);
            m_JavaCompilerLocation = CFunctions.CopyString(managed.JavaCompilerLocation);
            m_LoggingAddress = CFunctions.CopyString(managed.LoggingAddress);
            m_VehicleReportPath = CFunctions.CopyString(managed.VehicleReportPath);
        }

        /// <summary>
        /// Copies the record into a new DtsConfig; with release set, every native block reachable from
        /// the record is freed afterwards.
        /// </summary>
        public DtsConfig getObject(bool release)
        {
            DtsConfig result = new DtsConfig();
            result.ClientCallTrace = m_ClientCallTrace;
            result.PduApiTrace = m_PduApiTrace;
            result.PduApiTraceMergeMode = m_PduApiTraceMergeMode;
            result.DebugTraceLevel = m_DebugTraceLevel;
            result.DebugTraceMergeMode = m_DebugTraceMergeMode;
            result.JavaJobTrace = m_JavaJobTrace;
            result.TcpLogging = m_TcpLogging;
            // The nested record is read with the same release flag as this one, and its own
            // getObject receives the flag too, so its inner strings follow the same rule.
            result.TraceFileConfig = m_TraceFileConfig == IntPtr.Zero ? null : RecordMarshal.FromNative<TraceFileConfig_Struct>(m_TraceFileConfig, release).getObject(release);
            result.ProjectPath = RecordMarshal.ReadString(m_ProjectPath, release);
            result.SystemTracePath = RecordMarshal.ReadString(m_SystemTracePath, release);
            result.CurrentTracePath = RecordMarshal.ReadString(m_CurrentTracePath, release);
            result.JvmLocation = RecordMarshal.ReadString(m_JvmLocation, release);
            result.JavaCompilerLocation = RecordMarshal.ReadString(m_JavaCompilerLocation, release);
            result.LoggingAddress = RecordMarshal.ReadString(m_LoggingAddress, release);
            result.VehicleReportPath = RecordMarshal.ReadString(m_VehicleReportPath, release);
            return result;
        }

        public static DtsConfig[] getObjectArray(StructArray_Struct array, bool release)
        {
            return RecordMarshal.ReadArray(array, release, (DtsConfig_Struct s) => s.getObject(release));
        }

        public static void initObjectArray(ref StructArray_Struct array, DtsConfig[] values)
        {
            RecordMarshal.WriteArray(ref array, values, v => new DtsConfig_Struct(v));
        }
    }
}
