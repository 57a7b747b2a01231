using System;
using System.Runtime.InteropServices;

namespace Calrito.Sda
{
    /// <summary>
    /// Native record of <see cref="CopyConfig"/>: base-class fields first, then its own, in declaration
    /// order. The layout is mirrored field by field by the native side.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Unicode)]
    internal struct CopyConfig_Struct
    {
        public IntPtr m_SourcePath;
        public IntPtr m_TargetPath;
        [MarshalAs(UnmanagedType.Bool)] public bool m_Overwrite;
        [MarshalAs(UnmanagedType.Bool)] public bool m_Recursive;
        public StructArray_Struct m_Filters;
        [MarshalAs(UnmanagedType.Bool)] public bool m_ZipBeforeCopy;

        public CopyConfig_Struct(CopyConfig managed)
        {
            m_SourcePath = CFunctions.CopyString(managed.SourcePath);
            m_TargetPath = CFunctions.CopyString(managed.TargetPath);
            m_Overwrite = managed.Overwrite;
            m_Recursive = managed.Recursive;
            FileFilter_Struct.initObjectArray(ref m_Filters, managed.Filters);
            m_ZipBeforeCopy = managed.ZipBeforeCopy;
        }

        /// <summary>
        /// Copies the record into a new CopyConfig; with release set, every native block reachable from
        /// the record is freed afterwards.
        /// </summary>
        public CopyConfig getObject(bool release)
        {
            CopyConfig result = new CopyConfig();
            result.SourcePath = RecordMarshal.ReadString(m_SourcePath, release);
            result.TargetPath = RecordMarshal.ReadString(m_TargetPath, release);
            result.Overwrite = m_Overwrite;
            result.Recursive = m_Recursive;
            result.Filters = FileFilter_Struct.getObjectArray(m_Filters, release);
            result.ZipBeforeCopy = m_ZipBeforeCopy;
            return result;
        }

        public static CopyConfig[] getObjectArray(StructArray_Struct array, bool release)
        {
            return RecordMarshal.ReadArray(array, release, (CopyConfig_Struct s) => s.getObject(release));
        }

        public static void initObjectArray(ref StructArray_Struct array, CopyConfig[] values)
        {
            RecordMarshal.WriteArray(ref array, values, v => new CopyConfig_Struct(v));
        }
    }
}
