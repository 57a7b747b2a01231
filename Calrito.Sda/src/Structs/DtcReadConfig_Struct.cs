using System;
using System.Runtime.InteropServices;

namespace Calrito.Sda
{
    /// <summary>
    /// Native record of <see cref="DtcReadConfig"/>: base-class fields first, then its own, in declaration
    /// order. The layout is mirrored field by field by the native side.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Unicode)]
    internal struct DtcReadConfig_Struct
    {
        public StatusBits m_DtcStatusBits;
        [MarshalAs(UnmanagedType.Bool)] public bool m_MirrorMemory;
        [MarshalAs(UnmanagedType.Bool)] public bool m_EnvData;
        [MarshalAs(UnmanagedType.Bool)] public bool m_ReadSnapshotData;

        public DtcReadConfig_Struct(DtcReadConfig managed)
        {
            m_DtcStatusBits = managed.DtcStatusBits;
            m_MirrorMemory = managed.MirrorMemory;
            m_EnvData = managed.EnvData;
            m_ReadSnapshotData = managed.ReadSnapshotData;
        }

        /// <summary>
        /// Copies the record into a new DtcReadConfig; with release set, every native block reachable from
        /// the record is freed afterwards.
        /// </summary>
        public DtcReadConfig getObject(bool release)
        {
            DtcReadConfig result = new DtcReadConfig();
            result.DtcStatusBits = m_DtcStatusBits;
            result.MirrorMemory = m_MirrorMemory;
            result.EnvData = m_EnvData;
            result.ReadSnapshotData = m_ReadSnapshotData;
            return result;
        }

        public static DtcReadConfig[] getObjectArray(StructArray_Struct array, bool release)
        {
            return RecordMarshal.ReadArray(array, release, (DtcReadConfig_Struct s) => s.getObject(release));
        }

        public static void initObjectArray(ref StructArray_Struct array, DtcReadConfig[] values)
        {
            RecordMarshal.WriteArray(ref array, values, v => new DtcReadConfig_Struct(v));
        }
    }
}
