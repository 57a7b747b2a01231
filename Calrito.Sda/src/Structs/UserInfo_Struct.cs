using System;
using System.Runtime.InteropServices;

namespace Calrito.Sda
{
    /// <summary>
    /// Native record of <see cref="UserInfo"/>: base-class fields first, then its own, in declaration
    /// order. The layout is mirrored field by field by the native side.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Unicode)]
    internal struct UserInfo_Struct
    {
        public IntPtr m_Username;
        public IntPtr m_Password;
        public UserRights m_Rights;

        public UserInfo_Struct(UserInfo managed)
        {
            m_Username = CFunctions.CopyString(managed.Username);
            m_Password = CFunctions.CopyString(managed.Password);
            m_Rights = managed.Rights;
        }

        /// <summary>
        /// Copies the record into a new UserInfo; with release set, every native block reachable from
        /// the record is freed afterwards.
        /// </summary>
        public UserInfo getObject(bool release)
        {
            UserInfo result = new UserInfo();
            result.Username = RecordMarshal.ReadString(m_Username, release);
            result.Password = RecordMarshal.ReadString(m_Password, release);
            result.Rights = m_Rights;
            return result;
        }

        public static UserInfo[] getObjectArray(StructArray_Struct array, bool release)
        {
            return RecordMarshal.ReadArray(array, release, (UserInfo_Struct s) => s.getObject(release));
        }

        public static void initObjectArray(ref StructArray_Struct array, UserInfo[] values)
        {
            RecordMarshal.WriteArray(ref array, values, v => new UserInfo_Struct(v));
        }
    }
}
