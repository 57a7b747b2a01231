using System;
using System.Runtime.InteropServices;

namespace Calrito.Sda
{
    /// <summary>
    /// Native record of <see cref="ParameterInfoConfig"/>: base-class fields first, then its own, in declaration
    /// order. The layout is mirrored field by field by the native side.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Unicode)]
    internal struct ParameterInfoConfig_Struct
    {
        public IntPtr m_Target;
        public IntPtr m_Variant;
        public ServiceInfoType m_Type;
        public IntPtr m_Path;
        public IntPtr m_Key;

        public ParameterInfoConfig_Struct(ParameterInfoConfig managed)
        {
            m_Target = CFunctions.CopyString(managed.Target);
            m_Variant = CFunctions.CopyString(managed.Variant);
            m_Type = managed.Type;
            m_Path = CFunctions.CopyString(managed.Path);
            m_Key = CFunctions.CopyString(managed.Key);
        }

        /// <summary>
        /// Copies the record into a new ParameterInfoConfig; with release set, every native block reachable from
        /// the record is freed afterwards.
        /// </summary>
        public ParameterInfoConfig getObject(bool release)
        {
            ParameterInfoConfig result = new ParameterInfoConfig();
            result.Target = RecordMarshal.ReadString(m_Target, release);
            result.Variant = RecordMarshal.ReadString(m_Variant, release);
            result.Type = m_Type;
            result.Path = RecordMarshal.ReadString(m_Path, release);
            result.Key = RecordMarshal.ReadString(m_Key, release);
            return result;
        }

        public static ParameterInfoConfig[] getObjectArray(StructArray_Struct array, bool release)
        {
            return RecordMarshal.ReadArray(array, release, (ParameterInfoConfig_Struct s) => s.getObject(release));
        }

        public static void initObjectArray(ref StructArray_Struct array, ParameterInfoConfig[] values)
        {
            RecordMarshal.WriteArray(ref array, values, v => new ParameterInfoConfig_Struct(v));
        }
    }
}
