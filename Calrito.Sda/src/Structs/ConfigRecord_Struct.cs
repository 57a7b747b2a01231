/*
 * Converts a configuration record, together with its nested parameters, default records, errors,
 * service results and child records, between managed and native form. The constructor builds the
 * native tree by calling each nested type's initObjectArray. getObject walks the same tree through
 * each type's getObjectArray, passing release down so nested blocks are freed at the matching
 * depth. Child records use this same type, so both conversions recurse as deep as the record tree
 * goes.
 */
using System;
using System.Runtime.InteropServices;

namespace Calrito.Sda
{
    /// <summary>
    /// Native record of <see cref="ConfigRecord"/>: base-class fields first, then its own, in declaration
    /// order. The layout is mirrored field by field by the native side.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Unicode)]
    internal struct ConfigRecord_Struct
    {
        public IntPtr m_Name;
        public IntPtr m_DisplayName;
        public IntPtr m_Description;
        public IntPtr m_DisplayNameId;
        /// <summary>
        /// Segment number and coding set travel as native strings like the name fields, not as
        /// numbers.
        /// </summary>
        public IntPtr m_SegmentNumber;
        public IntPtr m_CodingSet;
        /// <summary>
        /// This field holds the address of a byte block from CopyArray; getObject reads it back
        /// with ReadBytes.
        /// </summary>
        public IntPtr m_ConfigRecordValue;
        public StructArray_Struct m_Errors;
        public ExecutionState m_ExecutionState;
        public uint m_ServiceId;
        public StructArray_Struct m_Parameters;
        public StructArray_Struct m_DefaultConfigRecords;
        public uint m_DataId;
        /// <summary>
        /// This array holds elements of this same record type, so its layout depends on the whole
        /// struct staying in step with the native one.
        /// </summary>
        public StructArray_Struct m_Records;
        public StructArray_Struct m_ServiceResults;

        public ConfigRecord_Struct(ConfigRecord managed)
        {
            m_Name = CFunctions.CopyString(managed.Name);
            m_DisplayName = CFunctions.CopyString(managed.DisplayName);
            m_Description = CFunctions.CopyString(managed.Description);
            m_DisplayNameId = CFunctions.CopyString(managed.DisplayNameId);
            m_SegmentNumber = CFunctions.CopyString(managed.SegmentNumber);
            m_CodingSet = CFunctions.CopyString(managed.CodingSet);
            m_ConfigRecordValue = CFunctions.CopyArray(managed.ConfigRecordValue);
            // Each nested array is written through ref into its embedded field, so the field's
            // storage inside this struct is filled directly.
            SdaError_Struct.initObjectArray(ref m_Errors, managed.Errors);
            m_ExecutionState = managed.ExecutionState;
            m_ServiceId = managed.ServiceId;
            ConfigParameterItem_Struct.initObjectArray(ref m_Parameters, managed.Parameters);
            DataRecord_Struct.initObjectArray(ref m_DefaultConfigRecords, managed.DefaultConfigRecords);
            m_DataId = managed.DataId;
            // This recursive call converts every child record, which in turn converts its own
            // children. The managed Records graph must therefore end in records with no children,
            // or the recursion never stops.
            ConfigRecord_Struct.initObjectArray(ref m_Records, managed.Records);
            ServiceResult_Struct.initObjectArray(ref m_ServiceResults, managed.ServiceResults);
        }

        /// <summary>
        /// Copies the record into a new ConfigRecord; with release set, every native block reachable from
        /// the record is freed afterwards.
        /// </summary>
        public ConfigRecord getObject(bool release)
        {
            ConfigRecord result = new ConfigRecord();
            result.Name = RecordMarshal.ReadString(m_Name, release);
            result.DisplayName = RecordMarshal.ReadString(m_DisplayName, release);
            result.Description = RecordMarshal.ReadString(m_Description, release);
            result.DisplayNameId = RecordMarshal.ReadString(m_DisplayNameId, release);
            result.SegmentNumber = RecordMarshal.ReadString(m_SegmentNumber, release);
            result.CodingSet = RecordMarshal.ReadString(m_CodingSet, release);
            result.ConfigRecordValue = RecordMarshal.ReadBytes(m_ConfigRecordValue, release);
            result.Errors = SdaError_Struct.getObjectArray(m_Errors, release);
            result.ExecutionState = m_ExecutionState;
            result.ServiceId = m_ServiceId;
            result.Parameters = ConfigParameterItem_Struct.getObjectArray(m_Parameters, release);
            result.DefaultConfigRecords = DataRecord_Struct.getObjectArray(m_DefaultConfigRecords, release);
            result.DataId = m_DataId;
            // Reading recurses the same way as writing, and with release set each child's blocks
            // are freed inside its own getObject.
            result.Records = ConfigRecord_Struct.getObjectArray(m_Records, release);
            result.ServiceResults = ServiceResult_Struct.getObjectArray(m_ServiceResults, release);
            return result;
        }

        public static ConfigRecord[] getObjectArray(StructArray_Struct array, bool release)
        {
            // Each element is copied out as a struct value and converted with the shared release
            // flag.
            return RecordMarshal.ReadArray(array, release, (ConfigRecord_Struct s) => s.getObject(release));
        }

        public static void initObjectArray(ref StructArray_Struct array, ConfigRecord[] values)
        {
            RecordMarshal.WriteArray(ref array, values, v => new ConfigRecord_Struct(v));
        }
    }
}
