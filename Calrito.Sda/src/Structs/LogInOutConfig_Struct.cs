using System;
using System.Runtime.InteropServices;

namespace Calrito.Sda
{
    /// <summary>
    /// Native record of <see cref="LogInOutConfig"/>: base-class fields first, then its own, in declaration
    /// order. The layout is mirrored field by field by the native side.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Unicode)]
    internal struct LogInOutConfig_Struct
    {
        public IntPtr m_Password;
        public IntPtr m_Username;
        public IntPtr m_Type;
        public IntPtr m_ServerUrl;
        [MarshalAs(UnmanagedType.Bool)] public bool m_UseDefaultBrowser;
        public IntPtr m_ClientId;
        public IntPtr m_RedirectUrl;

        public LogInOutConfig_Struct(LogInOutConfig managed)
        {
            m_Password = CFunctions.CopyString(managed.Password);
            m_Username = CFunctions.CopyString(managed.Username);
            m_Type = CFunctions.CopyString(managed.Type);
            m_ServerUrl = CFunctions.CopyString(managed.ServerUrl);
            m_UseDefaultBrowser = managed.UseDefaultBrowser;
            m_ClientId = CFunctions.CopyString(managed.ClientId);
            m_RedirectUrl = CFunctions.CopyString(managed.RedirectUrl);
        }

        /// <summary>
        /// Copies the record into a new LogInOutConfig; with release set, every native block reachable from
        /// the record is freed afterwards.
        /// </summary>
        public LogInOutConfig getObject(bool release)
        {
            LogInOutConfig result = new LogInOutConfig();
            result.Password = RecordMarshal.ReadString(m_Password, release);
            result.Username = RecordMarshal.ReadString(m_Username, release);
            result.Type = RecordMarshal.ReadString(m_Type, release);
            result.ServerUrl = RecordMarshal.ReadString(m_ServerUrl, release);
            result.UseDefaultBrowser = m_UseDefaultBrowser;
            result.ClientId = RecordMarshal.ReadString(m_ClientId, release);
            result.RedirectUrl = RecordMarshal.ReadString(m_RedirectUrl, release);
            return result;
        }

        public static LogInOutConfig[] getObjectArray(StructArray_Struct array, bool release)
        {
            return RecordMarshal.ReadArray(array, release, (LogInOutConfig_Struct s) => s.getObject(release));
        }

        public static void initObjectArray(ref StructArray_Struct array, LogInOutConfig[] values)
        {
            RecordMarshal.WriteArray(ref array, values, v => new LogInOutConfig_Struct(v));
        }
    }
}
