using System;
using System.Runtime.InteropServices;

namespace Calrito.Sda
{
    /// <summary>
    /// Native record of <see cref="UploadReportConfiguration"/>: base-class fields first, then its own, in declaration
    /// order. The layout is mirrored field by field by the native side.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Unicode)]
    internal struct UploadReportConfiguration_Struct
    {
        public IntPtr m_UserNameId;
        public IntPtr m_UserName;
        public IntPtr m_UserPassword;
        public IntPtr m_SoapUrl;
        public IntPtr m_SoapAction;
        public IntPtr m_LanguageId;

        public UploadReportConfiguration_Struct(UploadReportConfiguration managed)
        {
            m_UserNameId = CFunctions.CopyString(managed.UserNameId);
            m_UserName = CFunctions.CopyString(managed.UserName);
            m_UserPassword = CFunctions.CopyString(managed.UserPassword);
            m_SoapUrl = CFunctions.CopyString(managed.SoapUrl);
            m_SoapAction = CFunctions.CopyString(managed.SoapAction);
            m_LanguageId = CFunctions.CopyString(managed.LanguageId);
        }

        /// <summary>
        /// Copies the record into a new UploadReportConfiguration; with release set, every native block reachable from
        /// the record is freed afterwards.
        /// </summary>
        public UploadReportConfiguration getObject(bool release)
        {
            UploadReportConfiguration result = new UploadReportConfiguration();
            result.UserNameId = RecordMarshal.ReadString(m_UserNameId, release);
            result.UserName = RecordMarshal.ReadString(m_UserName, release);
            result.UserPassword = RecordMarshal.ReadString(m_UserPassword, release);
            result.SoapUrl = RecordMarshal.ReadString(m_SoapUrl, release);
            result.SoapAction = RecordMarshal.ReadString(m_SoapAction, release);
            result.LanguageId = RecordMarshal.ReadString(m_LanguageId, release);
            return result;
        }

        public static UploadReportConfiguration[] getObjectArray(StructArray_Struct array, bool release)
        {
            return RecordMarshal.ReadArray(array, release, (UploadReportConfiguration_Struct s) => s.getObject(release));
        }

        public static void initObjectArray(ref StructArray_Struct array, UploadReportConfiguration[] values)
        {
            RecordMarshal.WriteArray(ref array, values, v => new UploadReportConfiguration_Struct(v));
        }
    }
}
