using System;
using System.Runtime.InteropServices;

namespace Calrito.Sda
{
    /// <summary>
    /// Native record of <see cref="DirectoryMapping"/>: base-class fields first, then its own, in declaration
    /// order. The layout is mirrored field by field by the native side.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Unicode)]
    internal struct DirectoryMapping_Struct
    {
        public IntPtr m_Name;
        public IntPtr m_Directory;

        public DirectoryMapping_Struct(DirectoryMapping managed)
        {
            m_Name = CFunctions.CopyString(managed.Name);
            m_Directory = CFunctions.CopyString(managed.Directory);
        }

        /// <summary>
        /// Copies the record into a new DirectoryMapping; with release set, every native block reachable from
        /// the record is freed afterwards.
        /// </summary>
        public DirectoryMapping getObject(bool release)
        {
            DirectoryMapping result = new DirectoryMapping();
            result.Name = RecordMarshal.ReadString(m_Name, release);
            result.Directory = RecordMarshal.ReadString(m_Directory, release);
            return result;
        }

        public static DirectoryMapping[] getObjectArray(StructArray_Struct array, bool release)
        {
            return RecordMarshal.ReadArray(array, release, (DirectoryMapping_Struct s) => s.getObject(release));
        }

        public static void initObjectArray(ref StructArray_Struct array, DirectoryMapping[] values)
        {
            RecordMarshal.WriteArray(ref array, values, v => new DirectoryMapping_Struct(v));
        }
    }
}
