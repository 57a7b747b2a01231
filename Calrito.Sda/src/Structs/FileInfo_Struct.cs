using System;
using System.Runtime.InteropServices;

namespace Calrito.Sda
{
    /// <summary>
    /// Native record of <see cref="FileInfo"/>: base-class fields first, then its own, in declaration
    /// order. The layout is mirrored field by field by the native side.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Unicode)]
    internal struct FileInfo_Struct
    {
        public IntPtr m_Name;
        public IntPtr m_Error;
        [MarshalAs(UnmanagedType.Bool)] public bool m_IsFile;
        public FileAccessRights m_AccessRights;
        public IntPtr m_Path;
        public IntPtr m_Project;
        public ulong m_Size;
        public ulong m_Timestamp;

        public FileInfo_Struct(FileInfo managed)
        {
            m_Name = CFunctions.CopyString(managed.Name);
            m_Error = managed.Error == null ? IntPtr.Zero : RecordMarshal.ToNative(new SdaError_Struct(managed.Error));
            m_IsFile = managed.IsFile;
            m_AccessRights = managed.AccessRights;
            m_Path = CFunctions.CopyString(managed.Path);
            m_Project = CFunctions.CopyString(managed.Project);
            m_Size = managed.Size;
            m_Timestamp = managed.Timestamp;
        }

        /// <summary>
        /// Copies the record into a new FileInfo; with release set, every native block reachable from
        /// the record is freed afterwards.
        /// </summary>
        public FileInfo getObject(bool release)
        {
            FileInfo result = new FileInfo();
            result.Name = RecordMarshal.ReadString(m_Name, release);
            result.Error = m_Error == IntPtr.Zero ? null : RecordMarshal.FromNative<SdaError_Struct>(m_Error, release).getObject(release);
            result.IsFile = m_IsFile;
            result.AccessRights = m_AccessRights;
            result.Path = RecordMarshal.ReadString(m_Path, release);
            result.Project = RecordMarshal.ReadString(m_Project, release);
            result.Size = m_Size;
            result.Timestamp = m_Timestamp;
            return result;
        }

        public static FileInfo[] getObjectArray(StructArray_Struct array, bool release)
        {
            return RecordMarshal.ReadArray(array, release, (FileInfo_Struct s) => s.getObject(release));
        }

        public static void initObjectArray(ref StructArray_Struct array, FileInfo[] values)
        {
            RecordMarshal.WriteArray(ref array, values, v => new FileInfo_Struct(v));
        }
    }
}
