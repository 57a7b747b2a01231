using System;
using System.Runtime.InteropServices;

namespace Calrito.Sda
{
    /// <summary>
    /// Native record of <see cref="PathCopyConfig"/>: base-class fields first, then its own, in declaration
    /// order. The layout is mirrored field by field by the native side.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Unicode)]
    internal struct PathCopyConfig_Struct
    {
        public StructArray_Struct m_CopyConfigs;
        [MarshalAs(UnmanagedType.Bool)] public bool m_IsSourceRemote;
        [MarshalAs(UnmanagedType.Bool)] public bool m_IsTargetRemote;
        [MarshalAs(UnmanagedType.Bool)] public bool m_CancelOnFirstError;
        [MarshalAs(UnmanagedType.Bool)] public bool m_Checksum;
        public int m_ChunkSize;

        public PathCopyConfig_Struct(PathCopyConfig managed)
        {
            CopyConfig_Struct.initObjectArray(ref m_CopyConfigs, managed.CopyConfigs);
            m_IsSourceRemote = managed.IsSourceRemote;
            m_IsTargetRemote = managed.IsTargetRemote;
            m_CancelOnFirstError = managed.CancelOnFirstError;
            m_Checksum = managed.Checksum;
            m_ChunkSize = managed.ChunkSize;
        }

        /// <summary>
        /// Copies the record into a new PathCopyConfig; with release set, every native block reachable from
        /// the record is freed afterwards.
        /// </summary>
        public PathCopyConfig getObject(bool release)
        {
            PathCopyConfig result = new PathCopyConfig();
            result.CopyConfigs = CopyConfig_Struct.getObjectArray(m_CopyConfigs, release);
            result.IsSourceRemote = m_IsSourceRemote;
            result.IsTargetRemote = m_IsTargetRemote;
            result.CancelOnFirstError = m_CancelOnFirstError;
            result.Checksum = m_Checksum;
            result.ChunkSize = m_ChunkSize;
            return result;
        }

        public static PathCopyConfig[] getObjectArray(StructArray_Struct array, bool release)
        {
            return RecordMarshal.ReadArray(array, release, (PathCopyConfig_Struct s) => s.getObject(release));
        }

        public static void initObjectArray(ref StructArray_Struct array, PathCopyConfig[] values)
        {
            RecordMarshal.WriteArray(ref array, values, v => new PathCopyConfig_Struct(v));
        }
    }
}
