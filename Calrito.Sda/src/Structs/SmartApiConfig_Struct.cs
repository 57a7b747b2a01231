/*
 * Converts the client configuration between the managed SmartApiConfig object and a sequential
 * native record. The constructor copies the scalar settings directly. It stores the optional
 * server settings behind a pointer, the OAuth2 list as an inline StructArray_Struct and the two
 * default texts as native strings. getObject reverses each step into a new SmartApiConfig. The
 * array helpers repeat this conversion for every element of a StructArray_Struct.
 */
using System;
using System.Runtime.InteropServices;

namespace Calrito.Sda
{
    /// <summary>
    /// Native record of <see cref="SmartApiConfig"/>: base-class fields first, then its own, in declaration
    /// order. The layout is mirrored field by field by the native side.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Unicode)]
    internal struct SmartApiConfig_Struct
    {
        /// <summary>
        /// Layout worked through with Pack = 4 and 4-byte BOOLs: m_TraceEnabled sits at 0,
        /// m_MeasurementValueTimeout at 4, m_LoadOtx at 8 and m_OtxGuiPort at 12. Two padding bytes
        /// follow, so m_OtxLogLevel lands at 16 and m_ServerConfig at 20. Changing any of these
        /// types changes those offsets.
        /// </summary>
        [MarshalAs(UnmanagedType.Bool)] public bool m_TraceEnabled;
        public uint m_MeasurementValueTimeout;
        [MarshalAs(UnmanagedType.Bool)] public bool m_LoadOtx;
        public ushort m_OtxGuiPort;
        public uint m_OtxLogLevel;
        public IntPtr m_ServerConfig;
        public uint m_IntermediateReportTimeout;
        public uint m_CallbackTimeout;
        public uint m_ThreadPoolSize;
        [MarshalAs(UnmanagedType.Bool)] public bool m_LogProcessStatus;
        public uint m_DefaultMaximumParallelLinks;
        public StructArray_Struct m_Oauth2Configurations;
        public IntPtr m_DefaultProject;
        public IntPtr m_DefaultVehicleInformation;
        public uint m_LogTimer;

        public SmartApiConfig_Struct(SmartApiConfig managed)
        {
            m_TraceEnabled = managed.TraceEnabled;
            m_MeasurementValueTimeout = managed.MeasurementValueTimeout;
            m_LoadOtx = managed.LoadOtx;
            m_OtxGuiPort = managed.OtxGuiPort;
            m_OtxLogLevel = managed.OtxLogLevel;
            // A null ServerConfig becomes IntPtr.Zero, and otherwise a pointer to a native
            // ServerConfig_Struct record; getObject turns IntPtr.Zero back into null.
            m_ServerConfig = managed.ServerConfig == null ? IntPtr.Zero : RecordMarshal.ToNative(new ServerConfig_Struct(managed.ServerConfig));
            m_IntermediateReportTimeout = managed.IntermediateReportTimeout;
            m_CallbackTimeout = managed.CallbackTimeout;
            m_ThreadPoolSize = managed.ThreadPoolSize;
            m_LogProcessStatus = managed.LogProcessStatus;
            m_DefaultMaximumParallelLinks = managed.DefaultMaximumParallelLinks;
            // Unlike ServerConfig, the OAuth2 list is embedded by value as a StructArray_Struct,
            // and its elements are built by Oauth2Config_Struct.
            Oauth2Config_Struct.initObjectArray(ref m_Oauth2Configurations, managed.Oauth2Configurations);
            m_DefaultProject = CFunctions.CopyString(managed.DefaultProject);
            m_DefaultVehicleInformation = CFunctions.CopyString(managed.DefaultVehicleInformation);
            m_LogTimer = managed.LogTimer;
        }

        /// <summary>
        /// Copies the record into a new SmartApiConfig; with release set, every native block reachable from
        /// the record is freed afterwards.
        /// </summary>
        public SmartApiConfig getObject(bool release)
        {
            SmartApiConfig result = new SmartApiConfig();
            result.TraceEnabled = m_TraceEnabled;
            result.MeasurementValueTimeout = m_MeasurementValueTimeout;
            result.LoadOtx = m_LoadOtx;
            result.OtxGuiPort = m_OtxGuiPort;
            result.OtxLogLevel = m_OtxLogLevel;
            // The zero check avoids reading a record at a null pointer. Otherwise the nested
            // record is read and converted with the same release flag as the outer call.
            result.ServerConfig = m_ServerConfig == IntPtr.Zero ? null : RecordMarshal.FromNative<ServerConfig_Struct>(m_ServerConfig, release).getObject(release);
            result.IntermediateReportTimeout = m_IntermediateReportTimeout;
            result.CallbackTimeout = m_CallbackTimeout;
            result.ThreadPoolSize = m_ThreadPoolSize;
            result.LogProcessStatus = m_LogProcessStatus;
            result.DefaultMaximumParallelLinks = m_DefaultMaximumParallelLinks;
            // Each OAuth2 entry is rebuilt by Oauth2Config_Struct with the same release flag, so
            // entry-level native blocks follow that flag as well.
            result.Oauth2Configurations = Oauth2Config_Struct.getObjectArray(m_Oauth2Configurations, release);
            result.DefaultProject = RecordMarshal.ReadString(m_DefaultProject, release);
            result.DefaultVehicleInformation = RecordMarshal.ReadString(m_DefaultVehicleInformation, release);
            result.LogTimer = m_LogTimer;
            return result;
        }

        public static SmartApiConfig[] getObjectArray(StructArray_Struct array, bool release)
        {
            // The lambda forwards release to each element's getObject.
            return RecordMarshal.ReadArray(array, release, (SmartApiConfig_Struct s) => s.getObject(release));
        }

        public static void initObjectArray(ref StructArray_Struct array, SmartApiConfig[] values)
        {
            RecordMarshal.WriteArray(ref array, values, v => new SmartApiConfig_Struct(v));
        }
    }
}
