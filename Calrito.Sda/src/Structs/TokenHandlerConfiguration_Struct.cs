using System;
using System.Runtime.InteropServices;

namespace Calrito.Sda
{
    /// <summary>
    /// Native record of <see cref="TokenHandlerConfiguration"/>: base-class fields first, then its own, in declaration
    /// order. The layout is mirrored field by field by the native side.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Unicode)]
    internal struct TokenHandlerConfiguration_Struct
    {
        public IntPtr m_Type;
        public IntPtr m_TokenHandlerUrl;
        public IntPtr m_AppId;
        public IntPtr m_AppSecret;
        public IntPtr m_AppAudience;

        public TokenHandlerConfiguration_Struct(TokenHandlerConfiguration managed)
        {
            m_Type = CFunctions.CopyString(managed.Type);
            m_TokenHandlerUrl = CFunctions.CopyString(managed.TokenHandlerUrl);
            m_AppId = CFunctions.CopyString(managed.AppId);
            m_AppSecret = CFunctions.CopyString(managed.AppSecret);
            m_AppAudience = CFunctions.CopyString(managed.AppAudience);
        }

        /// <summary>
        /// Copies the record into a new TokenHandlerConfiguration; with release set, every native block reachable from
        /// the record is freed afterwards.
        /// </summary>
        public TokenHandlerConfiguration getObject(bool release)
        {
            TokenHandlerConfiguration result = new TokenHandlerConfiguration();
            result.Type = RecordMarshal.ReadString(m_Type, release);
            result.TokenHandlerUrl = RecordMarshal.ReadString(m_TokenHandlerUrl, release);
            result.AppId = RecordMarshal.ReadString(m_AppId, release);
            result.AppSecret = RecordMarshal.ReadString(m_AppSecret, release);
            result.AppAudience = RecordMarshal.ReadString(m_AppAudience, release);
            return result;
        }

        public static TokenHandlerConfiguration[] getObjectArray(StructArray_Struct array, bool release)
        {
            return RecordMarshal.ReadArray(array, release, (TokenHandlerConfiguration_Struct s) => s.getObject(release));
        }

        public static void initObjectArray(ref StructArray_Struct array, TokenHandlerConfiguration[] values)
        {
            RecordMarshal.WriteArray(ref array, values, v => new TokenHandlerConfiguration_Struct(v));
        }
    }
}
