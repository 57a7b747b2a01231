/*
 * Converts an ECU configuration request between its managed form and a sequential native record,
 * in both directions. The constructor copies each value into the record: strings become native
 * pointers through CFunctions.CopyString, and the Records list becomes a StructArray_Struct
 * through ConfigRecord_Struct. getObject reverses this, and the two static helpers apply the same
 * conversion to whole arrays through RecordMarshal. The release flag given to getObject is passed
 * down to every string read and every nested array read, so one call decides whether the whole
 * tree is freed.
 */
using System;
using System.Runtime.InteropServices;

namespace Calrito.Sda
{
    /// <summary>
    /// Native record of <see cref="EcuConfigurationConfig"/>: base-class fields first, then its own, in declaration
    /// order. The layout is mirrored field by field by the native side.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Unicode)]
    internal struct EcuConfigurationConfig_Struct
    {
        /// <summary>
        /// Field order, field types and the Pack = 4 layout must stay identical to the native
        /// definition, because inserting or reordering a field shifts every offset after it.
        /// </summary>
        public IntPtr m_Target;
        public IntPtr m_Variant;
        public IntPtr m_FilePath;
        public StructArray_Struct m_Records;
        public IntPtr m_Filter;
        public EcuConfigurationMode m_Mode;
        public EcuConfigurationDirection m_Direction;
        public ConfigRecordInfoType m_InfoType;
        public EcuConfigurationSorting m_Sorting;
        /// <summary>
        /// Marshalled as a 4-byte Win32 BOOL rather than a 1-byte bool, so the native side must
        /// declare an int-sized flag here.
        /// </summary>
        [MarshalAs(UnmanagedType.Bool)] public bool m_IsStructured;

        public EcuConfigurationConfig_Struct(EcuConfigurationConfig managed)
        {
            m_Target = CFunctions.CopyString(managed.Target);
            m_Variant = CFunctions.CopyString(managed.Variant);
            m_FilePath = CFunctions.CopyString(managed.FilePath);
            ConfigRecord_Struct.initObjectArray(ref m_Records, managed.Records);
            m_Filter = CFunctions.CopyString(managed.Filter);
            m_Mode = managed.Mode;
            m_Direction = managed.Direction;
            m_InfoType = managed.InfoType;
            m_Sorting = managed.Sorting;
            m_IsStructured = managed.IsStructured;
        }

        /// <summary>
        /// Copies the record into a new EcuConfigurationConfig; with release set, every native block reachable from
        /// the record is freed afterwards.
        /// </summary>
        public EcuConfigurationConfig getObject(bool release)
        {
            EcuConfigurationConfig result = new EcuConfigurationConfig();
            result.Target = RecordMarshal.ReadString(m_Target, release);
            result.Variant = RecordMarshal.ReadString(m_Variant, release);
            result.FilePath = RecordMarshal.ReadString(m_FilePath, release);
            result.Records = ConfigRecord_Struct.getObjectArray(m_Records, release);
            result.Filter = RecordMarshal.ReadString(m_Filter, release);
            result.Mode = m_Mode;
            result.Direction = m_Direction;
            result.InfoType = m_InfoType;
            result.Sorting = m_Sorting;
            result.IsStructured = m_IsStructured;
            return result;
        }

        public static EcuConfigurationConfig[] getObjectArray(StructArray_Struct array, bool release)
        {
            // The lambda forwards release to each element's getObject, so the contents of each
            // element follow the same freeing choice as the array passed in.
            return RecordMarshal.ReadArray(array, release, (EcuConfigurationConfig_Struct s) => s.getObject(release));
        }

        public static void initObjectArray(ref StructArray_Struct array, EcuConfigurationConfig[] values)
        {
            RecordMarshal.WriteArray(ref array, values, v => new EcuConfigurationConfig_Struct(v));
        }
    }
}
