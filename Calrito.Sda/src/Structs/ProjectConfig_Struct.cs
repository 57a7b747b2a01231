/*
 * Converts a ProjectConfig to and from one fixed-layout native record, for passing project
 * settings across the interop boundary. The constructor copies each managed value into the
 * matching field: strings become native copies, and nested collections become native arrays built
 * by their own element record types. getObject rebuilds a new managed object from those fields in
 * the same order, and its release flag is passed down to every string, string array and nested
 * array reader. The two static helpers map whole arrays of ProjectConfig through these same two
 * directions using RecordMarshal.
 */
using System;
using System.Runtime.InteropServices;

namespace Calrito.Sda
{
    /// <summary>
    /// Native record of <see cref="ProjectConfig"/>: base-class fields first, then its own, in declaration
    /// order. The layout is mirrored field by field by the native side.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Unicode)]
    internal struct ProjectConfig_Struct
    {
        /// <summary>
        /// Field order, types and marshalling attributes make up the binary contract. Adding,
        /// removing or reordering a field shifts every later offset, so the native definition must
        /// change with it.
        /// </summary>
        public IntPtr m_Name;
        public IntPtr m_DisplayName;
        public IntPtr m_Description;
        public IntPtr m_DisplayNameId;
        public IntPtr m_ModelRange;
        public StructArray_Struct m_TargetFilters;
        /// <summary>
        /// The enum is copied as-is, so its native width is the enum's underlying type, and the
        /// native side must use the same numbering.
        /// </summary>
        public InitMode m_SessionInitMode;
        public StructArray_Struct m_Ecus;
        public StructArray_Struct m_ServiceFilters;
        /// <summary>
        /// Plain string lists use StringArray_Struct, while lists of records use StructArray_Struct
        /// filled by the element type's initObjectArray.
        /// </summary>
        public StringArray_Struct m_VehicleInformations;
        public uint m_Characteristic;
        public IntPtr m_CharacteristicDisplayName;
        public StringArray_Struct m_SimFiles;
        public IntPtr m_ActiveSimFile;
        public int m_CanLinkTimeout;
        public int m_CanLinkRepetition;
        /// <summary>
        /// UnmanagedType.Bool marshals each of these four flags as a 4-byte Win32 BOOL, where zero
        /// is false and any nonzero value is true, not as a 1-byte value.
        /// </summary>
        [MarshalAs(UnmanagedType.Bool)] public bool m_MeasurementValueInfoCaching;
        [MarshalAs(UnmanagedType.Bool)] public bool m_HasEcuOrder;
        [MarshalAs(UnmanagedType.Bool)] public bool m_WriteSimFile;
        [MarshalAs(UnmanagedType.Bool)] public bool m_SimFileAppend;

        /// <summary>
        /// Every CopyString, initObjectArray and StringArray_Struct call here fills a field that
        /// points at native data. That data must later be freed, for example by calling getObject
        /// with release set, or it stays allocated.
        /// </summary>
        public ProjectConfig_Struct(ProjectConfig managed)
        {
            m_Name = CFunctions.CopyString(managed.Name);
            m_DisplayName = CFunctions.CopyString(managed.DisplayName);
            m_Description = CFunctions.CopyString(managed.Description);
            m_DisplayNameId = CFunctions.CopyString(managed.DisplayNameId);
            m_ModelRange = CFunctions.CopyString(managed.ModelRange);
            TargetFilter_Struct.initObjectArray(ref m_TargetFilters, managed.TargetFilters);
            m_SessionInitMode = managed.SessionInitMode;
            TargetConfig_Struct.initObjectArray(ref m_Ecus, managed.Ecus);
            ServiceFilter_Struct.initObjectArray(ref m_ServiceFilters, managed.ServiceFilters);
            m_VehicleInformations = new StringArray_Struct(managed.VehicleInformations);
            m_Characteristic = managed.Characteristic;
            m_CharacteristicDisplayName = CFunctions.CopyString(managed.CharacteristicDisplayName);
            m_SimFiles = new StringArray_Struct(managed.SimFiles);
            m_ActiveSimFile = CFunctions.CopyString(managed.ActiveSimFile);
            m_CanLinkTimeout = managed.CanLinkTimeout;
            m_CanLinkRepetition = managed.CanLinkRepetition;
            m_MeasurementValueInfoCaching = managed.MeasurementValueInfoCaching;
            m_HasEcuOrder = managed.HasEcuOrder;
            m_WriteSimFile = managed.WriteSimFile;
            m_SimFileAppend = managed.SimFileAppend;
        }

        /// <summary>
        /// Copies the record into a new ProjectConfig; with release set, every native block reachable from
        /// the record is freed afterwards.
        /// </summary>
        public ProjectConfig getObject(bool release)
        {
            ProjectConfig result = new ProjectConfig();
            result.Name = RecordMarshal.ReadString(m_Name, release);
            result.DisplayName = RecordMarshal.ReadString(m_DisplayName, release);
            result.Description = RecordMarshal.ReadString(m_Description, release);
            result.DisplayNameId = RecordMarshal.ReadString(m_DisplayNameId, release);
            result.ModelRange = RecordMarshal.ReadString(m_ModelRange, release);
            result.TargetFilters = TargetFilter_Struct.getObjectArray(m_TargetFilters, release);
            result.SessionInitMode = m_SessionInitMode;
            result.Ecus = TargetConfig_Struct.getObjectArray(m_Ecus, release);
            result.ServiceFilters = ServiceFilter_Struct.getObjectArray(m_ServiceFilters, release);
            // ReadStrings takes the string-array field by reference, unlike the single-string
            // reads, which take the pointer by value.
            result.VehicleInformations = RecordMarshal.ReadStrings(ref m_VehicleInformations, release);
            result.Characteristic = m_Characteristic;
            result.CharacteristicDisplayName = RecordMarshal.ReadString(m_CharacteristicDisplayName, release);
            result.SimFiles = RecordMarshal.ReadStrings(ref m_SimFiles, release);
            result.ActiveSimFile = RecordMarshal.ReadString(m_ActiveSimFile, release);
            result.CanLinkTimeout = m_CanLinkTimeout;
            result.CanLinkRepetition = m_CanLinkRepetition;
            result.MeasurementValueInfoCaching = m_MeasurementValueInfoCaching;
            result.HasEcuOrder = m_HasEcuOrder;
            result.WriteSimFile = m_WriteSimFile;
            result.SimFileAppend = m_SimFileAppend;
            return result;
        }

        /// <summary>
        /// Each element of the native array is read as a ProjectConfig_Struct and converted with
        /// the same release flag.
        /// </summary>
        public static ProjectConfig[] getObjectArray(StructArray_Struct array, bool release)
        {
            return RecordMarshal.ReadArray(array, release, (ProjectConfig_Struct s) => s.getObject(release));
        }

        /// <summary>
        /// Each managed element becomes a new ProjectConfig_Struct via the constructor, so each
        /// allocates its own native strings and arrays.
        /// </summary>
        public static void initObjectArray(ref StructArray_Struct array, ProjectConfig[] values)
        {
            RecordMarshal.WriteArray(ref array, values, v => new ProjectConfig_Struct(v));
        }
    }
}
