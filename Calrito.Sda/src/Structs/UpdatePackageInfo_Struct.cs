using System;
using System.Runtime.InteropServices;

namespace Calrito.Sda
{
    /// <summary>
    /// Native record of <see cref="UpdatePackageInfo"/>: base-class fields first, then its own, in declaration
    /// order. The layout is mirrored field by field by the native side.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Unicode)]
    internal struct UpdatePackageInfo_Struct
    {
        public IntPtr m_Name;
        public IntPtr m_Version;
        public IntPtr m_Architecture;
        public IntPtr m_OperatingSystem;
        public IntPtr m_URL;
        public IntPtr m_Path;
        [MarshalAs(UnmanagedType.Bool)] public bool m_Mandatory;

        public UpdatePackageInfo_Struct(UpdatePackageInfo managed)
        {
            m_Name = CFunctions.CopyString(managed.Name);
            m_Version = CFunctions.CopyString(managed.Version);
            m_Architecture = CFunctions.CopyString(managed.Architecture);
            m_OperatingSystem = CFunctions.CopyString(managed.OperatingSystem);
            m_URL = CFunctions.CopyString(managed.URL);
            m_Path = CFunctions.CopyString(managed.Path);
            m_Mandatory = managed.Mandatory;
        }

        /// <summary>
        /// Copies the record into a new UpdatePackageInfo; with release set, every native block reachable from
        /// the record is freed afterwards.
        /// </summary>
        public UpdatePackageInfo getObject(bool release)
        {
            UpdatePackageInfo result = new UpdatePackageInfo();
            result.Name = RecordMarshal.ReadString(m_Name, release);
            result.Version = RecordMarshal.ReadString(m_Version, release);
            result.Architecture = RecordMarshal.ReadString(m_Architecture, release);
            result.OperatingSystem = RecordMarshal.ReadString(m_OperatingSystem, release);
            result.URL = RecordMarshal.ReadString(m_URL, release);
            result.Path = RecordMarshal.ReadString(m_Path, release);
            result.Mandatory = m_Mandatory;
            return result;
        }

        public static UpdatePackageInfo[] getObjectArray(StructArray_Struct array, bool release)
        {
            return RecordMarshal.ReadArray(array, release, (UpdatePackageInfo_Struct s) => s.getObject(release));
        }

        public static void initObjectArray(ref StructArray_Struct array, UpdatePackageInfo[] values)
        {
            RecordMarshal.WriteArray(ref array, values, v => new UpdatePackageInfo_Struct(v));
        }
    }
}
