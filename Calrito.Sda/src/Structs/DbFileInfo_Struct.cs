using System;
using System.Runtime.InteropServices;

namespace Calrito.Sda
{
    /// <summary>
    /// Native record of <see cref="DbFileInfo"/>: base-class fields first, then its own, in declaration
    /// order. The layout is mirrored field by field by the native side.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Unicode)]
    internal struct DbFileInfo_Struct
    {
        public IntPtr m_FilePath;
        public StringArray_Struct m_RelatedTargets;
        public IntPtr m_FileVersion;
        public IntPtr m_ShortName;

        public DbFileInfo_Struct(DbFileInfo managed)
        {
            m_FilePath = CFunctions.CopyString(managed.FilePath);
            m_RelatedTargets = new StringArray_Struct(managed.RelatedTargets);
            m_FileVersion = CFunctions.CopyString(managed.FileVersion);
            m_ShortName = CFunctions.CopyString(managed.ShortName);
        }

        /// <summary>
        /// Copies the record into a new DbFileInfo; with release set, every native block reachable from
        /// the record is freed afterwards.
        /// </summary>
        public DbFileInfo getObject(bool release)
        {
            DbFileInfo result = new DbFileInfo();
            result.FilePath = RecordMarshal.ReadString(m_FilePath, release);
            result.RelatedTargets = RecordMarshal.ReadStrings(ref m_RelatedTargets, release);
            result.FileVersion = RecordMarshal.ReadString(m_FileVersion, release);
            result.ShortName = RecordMarshal.ReadString(m_ShortName, release);
            return result;
        }

        public static DbFileInfo[] getObjectArray(StructArray_Struct array, bool release)
        {
            return RecordMarshal.ReadArray(array, release, (DbFileInfo_Struct s) => s.getObject(release));
        }

        public static void initObjectArray(ref StructArray_Struct array, DbFileInfo[] values)
        {
            RecordMarshal.WriteArray(ref array, values, v => new DbFileInfo_Struct(v));
        }
    }
}
