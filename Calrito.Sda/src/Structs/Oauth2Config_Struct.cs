using System;
using System.Runtime.InteropServices;

namespace Calrito.Sda
{
    /// <summary>
    /// Native record of <see cref="Oauth2Config"/>: base-class fields first, then its own, in declaration
    /// order. The layout is mirrored field by field by the native side.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Unicode)]
    internal struct Oauth2Config_Struct
    {
        public IntPtr m_ServerUrl;
        public IntPtr m_ClientId;
        public IntPtr m_RedirectUrl;
        [MarshalAs(UnmanagedType.Bool)] public bool m_UseDefaultBrowser;

        public Oauth2Config_Struct(Oauth2Config managed)
        {
            m_ServerUrl = CFunctions.CopyString(managed.ServerUrl);
            m_ClientId = CFunctions.CopyString(managed.ClientId);
            m_RedirectUrl = CFunctions.CopyString(managed.RedirectUrl);
            m_UseDefaultBrowser = managed.UseDefaultBrowser;
        }

        /// <summary>
        /// Copies the record into a new Oauth2Config; with release set, every native block reachable from
        /// the record is freed afterwards.
        /// </summary>
        public Oauth2Config getObject(bool release)
        {
            Oauth2Config result = new Oauth2Config();
            result.ServerUrl = RecordMarshal.ReadString(m_ServerUrl, release);
            result.ClientId = RecordMarshal.ReadString(m_ClientId, release);
            result.RedirectUrl = RecordMarshal.ReadString(m_RedirectUrl, release);
            result.UseDefaultBrowser = m_UseDefaultBrowser;
            return result;
        }

        public static Oauth2Config[] getObjectArray(StructArray_Struct array, bool release)
        {
            return RecordMarshal.ReadArray(array, release, (Oauth2Config_Struct s) => s.getObject(release));
        }

        public static void initObjectArray(ref StructArray_Struct array, Oauth2Config[] values)
        {
            RecordMarshal.WriteArray(ref array, values, v => new Oauth2Config_Struct(v));
        }
    }
}
