using System;
using System.Runtime.InteropServices;

namespace Calrito.Sda
{
    /// <summary>
    /// Native record of <see cref="FileFilter"/>: base-class fields first, then its own, in declaration
    /// order. The layout is mirrored field by field by the native side.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Unicode)]
    internal struct FileFilter_Struct
    {
        public IntPtr m_Mask;
        [MarshalAs(UnmanagedType.Bool)] public bool m_Pass;
        [MarshalAs(UnmanagedType.Bool)] public bool m_Recursive;

        public FileFilter_Struct(FileFilter managed)
        {
            m_Mask = CFunctions.CopyString(managed.Mask);
            m_Pass = managed.Pass;
            m_Recursive = managed.Recursive;
        }

        /// <summary>
        /// Copies the record into a new FileFilter; with release set, every native block reachable from
        /// the record is freed afterwards.
        /// </summary>
        public FileFilter getObject(bool release)
        {
            FileFilter result = new FileFilter();
            result.Mask = RecordMarshal.ReadString(m_Mask, release);
            result.Pass = m_Pass;
            result.Recursive = m_Recursive;
            return result;
        }

        public static FileFilter[] getObjectArray(StructArray_Struct array, bool release)
        {
            return RecordMarshal.ReadArray(array, release, (FileFilter_Struct s) => s.getObject(release));
        }

        public static void initObjectArray(ref StructArray_Struct array, FileFilter[] values)
        {
            RecordMarshal.WriteArray(ref array, values, v => new FileFilter_Struct(v));
        }
    }
}
