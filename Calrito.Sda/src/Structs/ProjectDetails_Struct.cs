using System;
using System.Runtime.InteropServices;

namespace Calrito.Sda
{
    /// <summary>
    /// Native record of <see cref="ProjectDetails"/>: base-class fields first, then its own, in declaration
    /// order. The layout is mirrored field by field by the native side.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Unicode)]
    internal struct ProjectDetails_Struct
    {
        public IntPtr m_ProjectName;
        public StructArray_Struct m_LocalDbFiles;
        public StructArray_Struct m_GlobalDbFiles;
        public DatabaseType m_DbType;
        public IntPtr m_ModelRange;
        public uint m_Characteristic;
        public StructArray_Struct m_ExtraInfos;

        public ProjectDetails_Struct(ProjectDetails managed)
        {
            m_ProjectName = CFunctions.CopyString(managed.ProjectName);
            DbFileInfo_Struct.initObjectArray(ref m_LocalDbFiles, managed.LocalDbFiles);
            DbFileInfo_Struct.initObjectArray(ref m_GlobalDbFiles, managed.GlobalDbFiles);
            m_DbType = managed.DbType;
            m_ModelRange = CFunctions.CopyString(managed.ModelRange);
            m_Characteristic = managed.Characteristic;
            NameValue_Struct.initObjectArray(ref m_ExtraInfos, managed.ExtraInfos);
        }

        /// <summary>
        /// Copies the record into a new ProjectDetails; with release set, every native block reachable from
        /// the record is freed afterwards.
        /// </summary>
        public ProjectDetails getObject(bool release)
        {
            ProjectDetails result = new ProjectDetails();
            result.ProjectName = RecordMarshal.ReadString(m_ProjectName, release);
            result.LocalDbFiles = DbFileInfo_Struct.getObjectArray(m_LocalDbFiles, release);
            result.GlobalDbFiles = DbFileInfo_Struct.getObjectArray(m_GlobalDbFiles, release);
            result.DbType = m_DbType;
            result.ModelRange = RecordMarshal.ReadString(m_ModelRange, release);
            result.Characteristic = m_Characteristic;
            result.ExtraInfos = NameValue_Struct.getObjectArray(m_ExtraInfos, release);
            return result;
        }

        public static ProjectDetails[] getObjectArray(StructArray_Struct array, bool release)
        {
            return RecordMarshal.ReadArray(array, release, (ProjectDetails_Struct s) => s.getObject(release));
        }

        public static void initObjectArray(ref StructArray_Struct array, ProjectDetails[] values)
        {
            RecordMarshal.WriteArray(ref array, values, v => new ProjectDetails_Struct(v));
        }
    }
}
