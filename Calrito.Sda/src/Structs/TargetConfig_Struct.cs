using System;
using System.Runtime.InteropServices;

namespace Calrito.Sda
{
    /// <summary>
    /// Native record of <see cref="TargetConfig"/>: base-class fields first, then its own, in declaration
    /// order. The layout is mirrored field by field by the native side.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Unicode)]
    internal struct TargetConfig_Struct
    {
        public IntPtr m_PreselectedVariant;
        public IntPtr m_Name;
        public InitMode m_SessionInitMode;

        public TargetConfig_Struct(TargetConfig managed)
        {
            m_PreselectedVariant = CFunctions.CopyString(managed.PreselectedVariant);
            m_Name = CFunctions.CopyString(managed.Name);
            m_SessionInitMode = managed.SessionInitMode;
        }

        /// <summary>
        /// Copies the record into a new TargetConfig; with release set, every native block reachable from
        /// the record is freed afterwards.
        /// </summary>
        public TargetConfig getObject(bool release)
        {
            TargetConfig result = new TargetConfig();
            result.PreselectedVariant = RecordMarshal.ReadString(m_PreselectedVariant, release);
            result.Name = RecordMarshal.ReadString(m_Name, release);
            result.SessionInitMode = m_SessionInitMode;
            return result;
        }

        public static TargetConfig[] getObjectArray(StructArray_Struct array, bool release)
        {
            return RecordMarshal.ReadArray(array, release, (TargetConfig_Struct s) => s.getObject(release));
        }

        public static void initObjectArray(ref StructArray_Struct array, TargetConfig[] values)
        {
            RecordMarshal.WriteArray(ref array, values, v => new TargetConfig_Struct(v));
        }
    }
}
