using System;
using System.Runtime.InteropServices;

namespace Calrito.Sda
{
    /// <summary>
    /// Native record of <see cref="DataRecord"/>: base-class fields first, then its own, in declaration
    /// order. The layout is mirrored field by field by the native side.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Unicode)]
    internal struct DataRecord_Struct
    {
        public IntPtr m_Name;
        public IntPtr m_DisplayName;
        public IntPtr m_Description;
        public IntPtr m_DisplayNameId;
        public IntPtr m_Rule;
        public IntPtr m_CodingString;
        public IntPtr m_Key;

        public DataRecord_Struct(DataRecord managed)
        {
            m_Name = CFunctions.CopyString(managed.Name);
            m_DisplayName = CFunctions.CopyString(managed.DisplayName);
            m_Description = CFunctions.CopyString(managed.Description);
            m_DisplayNameId = CFunctions.CopyString(managed.DisplayNameId);
            m_Rule = CFunctions.CopyString(managed.Rule);
            m_CodingString = CFunctions.CopyArray(managed.CodingString);
            m_Key = CFunctions.CopyString(managed.Key);
        }

        /// <summary>
        /// Copies the record into a new DataRecord; with release set, every native block reachable from
        /// the record is freed afterwards.
        /// </summary>
        public DataRecord getObject(bool release)
        {
            DataRecord result = new DataRecord();
            result.Name = RecordMarshal.ReadString(m_Name, release);
            result.DisplayName = RecordMarshal.ReadString(m_DisplayName, release);
            result.Description = RecordMarshal.ReadString(m_Description, release);
            result.DisplayNameId = RecordMarshal.ReadString(m_DisplayNameId, release);
            result.Rule = RecordMarshal.ReadString(m_Rule, release);
            result.CodingString = RecordMarshal.ReadBytes(m_CodingString, release);
            result.Key = RecordMarshal.ReadString(m_Key, release);
            return result;
        }

        public static DataRecord[] getObjectArray(StructArray_Struct array, bool release)
        {
            return RecordMarshal.ReadArray(array, release, (DataRecord_Struct s) => s.getObject(release));
        }

        public static void initObjectArray(ref StructArray_Struct array, DataRecord[] values)
        {
            RecordMarshal.WriteArray(ref array, values, v => new DataRecord_Struct(v));
        }
    }
}
