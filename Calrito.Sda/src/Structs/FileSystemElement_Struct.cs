using System;
using System.Runtime.InteropServices;

namespace Calrito.Sda
{
    /// <summary>
    /// Native record of <see cref="FileSystemElement"/>: base-class fields first, then its own, in declaration
    /// order. The layout is mirrored field by field by the native side.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Unicode)]
    internal struct FileSystemElement_Struct
    {
        public IntPtr m_Name;
        public IntPtr m_Error;
        [MarshalAs(UnmanagedType.Bool)] public bool m_IsFile;
        public FileAccessRights m_AccessRights;
        public IntPtr m_Path;
        public IntPtr m_Project;

        public FileSystemElement_Struct(FileSystemElement managed)
        {
            m_Name = CFunctions.CopyString(managed.Name);
            m_Error = managed.Error == null ? IntPtr.Zero : RecordMarshal.ToNative(new SdaError_Struct(managed.Error));
            m_IsFile = managed.IsFile;
            m_AccessRights = managed.AccessRights;
            m_Path = CFunctions.CopyString(managed.Path);
            m_Project = CFunctions.CopyString(managed.Project);
        }

        /// <summary>
        /// Copies the record into a new FileSystemElement; with release set, every native block reachable from
        /// the record is freed afterwards.
        /// </summary>
        public FileSystemElement getObject(bool release)
        {
            FileSystemElement result = new FileSystemElement();
            result.Name = RecordMarshal.ReadString(m_Name, release);
            result.Error = m_Error == IntPtr.Zero ? null : RecordMarshal.FromNative<SdaError_Struct>(m_Error, release).getObject(release);
            result.IsFile = m_IsFile;
            result.AccessRights = m_AccessRights;
            result.Path = RecordMarshal.ReadString(m_Path, release);
            result.Project = RecordMarshal.ReadString(m_Project, release);
            return result;
        }

        public static FileSystemElement[] getObjectArray(StructArray_Struct array, bool release)
        {
            return RecordMarshal.ReadArray(array, release, (FileSystemElement_Struct s) => s.getObject(release));
        }

        public static void initObjectArray(ref StructArray_Struct array, FileSystemElement[] values)
        {
            RecordMarshal.WriteArray(ref array, values, v => new FileSystemElement_Struct(v));
        }
    }
}
