using System;
using System.Runtime.InteropServices;

namespace Calrito.Sda
{
    /// <summary>
    /// Native record of <see cref="RegistrationConfig"/>: base-class fields first, then its own, in declaration
    /// order. The layout is mirrored field by field by the native side.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Unicode)]
    internal struct RegistrationConfig_Struct
    {
        public IntPtr m_Path;
        public uint m_CycleTime;
        public uint m_CollectCounter;
        public IntPtr m_Target;
        [MarshalAs(UnmanagedType.Bool)] public bool m_OnlyReportChanges;

        public RegistrationConfig_Struct(RegistrationConfig managed)
        {
            m_Path = CFunctions.CopyString(managed.Path);
            m_CycleTime = managed.CycleTime;
            m_CollectCounter = managed.CollectCounter;
            m_Target = CFunctions.CopyString(managed.Target);
            m_OnlyReportChanges = managed.OnlyReportChanges;
        }

        /// <summary>
        /// Copies the record into a new RegistrationConfig; with release set, every native block reachable from
        /// the record is freed afterwards.
        /// </summary>
        public RegistrationConfig getObject(bool release)
        {
            RegistrationConfig result = new RegistrationConfig();
            result.Path = RecordMarshal.ReadString(m_Path, release);
            result.CycleTime = m_CycleTime;
            result.CollectCounter = m_CollectCounter;
            result.Target = RecordMarshal.ReadString(m_Target, release);
            result.OnlyReportChanges = m_OnlyReportChanges;
            return result;
        }

        public static RegistrationConfig[] getObjectArray(StructArray_Struct array, bool release)
        {
            return RecordMarshal.ReadArray(array, release, (RegistrationConfig_Struct s) => s.getObject(release));
        }

        public static void initObjectArray(ref StructArray_Struct array, RegistrationConfig[] values)
        {
            RecordMarshal.WriteArray(ref array, values, v => new RegistrationConfig_Struct(v));
        }
    }
}
