using System;
using System.Runtime.InteropServices;

namespace Calrito.Sda
{
    /// <summary>
    /// Native record of <see cref="UpdateConfig"/>: base-class fields first, then its own, in declaration
    /// order. The layout is mirrored field by field by the native side.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Unicode)]
    internal struct UpdateConfig_Struct
    {
        public IntPtr m_Target;
        public StructArray_Struct m_ConfigSessions;
        [MarshalAs(UnmanagedType.Bool)] public bool m_IgnorePriority;
        public StructArray_Struct m_ConfigRecords;
        public IntPtr m_ExpectedFlashVariant;
        public IntPtr m_ExpectedCodingVariant;

        public UpdateConfig_Struct(UpdateConfig managed)
        {
            m_Target = CFunctions.CopyString(managed.Target);
            FlashSessionConfig_Struct.initObjectArray(ref m_ConfigSessions, managed.ConfigSessions);
            m_IgnorePriority = managed.IgnorePriority;
            ConfigRecord_Struct.initObjectArray(ref m_ConfigRecords, managed.ConfigRecords);
            m_ExpectedFlashVariant = CFunctions.CopyString(managed.ExpectedFlashVariant);
            m_ExpectedCodingVariant = CFunctions.CopyString(managed.ExpectedCodingVariant);
        }

        /// <summary>
        /// Copies the record into a new UpdateConfig; with release set, every native block reachable from
        /// the record is freed afterwards.
        /// </summary>
        public UpdateConfig getObject(bool release)
        {
            UpdateConfig result = new UpdateConfig();
            result.Target = RecordMarshal.ReadString(m_Target, release);
            result.ConfigSessions = FlashSessionConfig_Struct.getObjectArray(m_ConfigSessions, release);
            result.IgnorePriority = m_IgnorePriority;
            result.ConfigRecords = ConfigRecord_Struct.getObjectArray(m_ConfigRecords, release);
            result.ExpectedFlashVariant = RecordMarshal.ReadString(m_ExpectedFlashVariant, release);
            result.ExpectedCodingVariant = RecordMarshal.ReadString(m_ExpectedCodingVariant, release);
            return result;
        }

        public static UpdateConfig[] getObjectArray(StructArray_Struct array, bool release)
        {
            return RecordMarshal.ReadArray(array, release, (UpdateConfig_Struct s) => s.getObject(release));
        }

        public static void initObjectArray(ref StructArray_Struct array, UpdateConfig[] values)
        {
            RecordMarshal.WriteArray(ref array, values, v => new UpdateConfig_Struct(v));
        }
    }
}
