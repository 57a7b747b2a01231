/*
 * Converts a diagnostic trouble code result between the managed DtcResult and a native record.
 * Numeric fields are copied as they are, the four texts become native string copies, and three
 * lists are written as embedded StructArray_Struct headers. Environment and snapshot values both
 * use ParameterResult_Struct elements, and special data groups use SpecialDataGroup_Struct.
 * getObject reads every field back in declaration order with one release flag, so nested lists and
 * strings are all handled under the same release choice.
 */
using System;
using System.Runtime.InteropServices;

namespace Calrito.Sda
{
    /// <summary>
    /// Native record of <see cref="DtcResult"/>: base-class fields first, then its own, in declaration
    /// order. The layout is mirrored field by field by the native side.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Unicode)]
    internal struct DtcResult_Struct
    {
        public uint m_DtcNumber;
        public IntPtr m_DisplayName;
        public IntPtr m_Text;
        public uint m_Status;
        public IntPtr m_StatusText;
        public IntPtr m_TestComplete;
        /// <summary>
        /// Environment and snapshot values share the ParameterResult_Struct element layout but are
        /// two separate arrays; swapping their order here would make the native side read each list
        /// from the other's slot.
        /// </summary>
        public StructArray_Struct m_EnvironmentValues;
        public StructArray_Struct m_SnapshotValues;
        public StructArray_Struct m_SpecialDataGroups;
        /// <summary>
        /// Level follows the three embedded array headers, so its offset depends on the size of
        /// StructArray_Struct.
        /// </summary>
        public uint m_Level;

        public DtcResult_Struct(DtcResult managed)
        {
            m_DtcNumber = managed.DtcNumber;
            m_DisplayName = CFunctions.CopyString(managed.DisplayName);
            m_Text = CFunctions.CopyString(managed.Text);
            m_Status = managed.Status;
            m_StatusText = CFunctions.CopyString(managed.StatusText);
            m_TestComplete = CFunctions.CopyString(managed.TestComplete);
            // Each list header is passed by ref and filled in place inside this record, not
            // allocated as a separate block pointed to from here.
            ParameterResult_Struct.initObjectArray(ref m_EnvironmentValues, managed.EnvironmentValues);
            ParameterResult_Struct.initObjectArray(ref m_SnapshotValues, managed.SnapshotValues);
            SpecialDataGroup_Struct.initObjectArray(ref m_SpecialDataGroups, managed.SpecialDataGroups);
            m_Level = managed.Level;
        }

        /// <summary>
        /// Copies the record into a new DtcResult; with release set, every native block reachable from
        /// the record is freed afterwards.
        /// </summary>
        public DtcResult getObject(bool release)
        {
            DtcResult result = new DtcResult();
            result.DtcNumber = m_DtcNumber;
            result.DisplayName = RecordMarshal.ReadString(m_DisplayName, release);
            result.Text = RecordMarshal.ReadString(m_Text, release);
            result.Status = m_Status;
            result.StatusText = RecordMarshal.ReadString(m_StatusText, release);
            result.TestComplete = RecordMarshal.ReadString(m_TestComplete, release);
            result.EnvironmentValues = ParameterResult_Struct.getObjectArray(m_EnvironmentValues, release);
            result.SnapshotValues = ParameterResult_Struct.getObjectArray(m_SnapshotValues, release);
            result.SpecialDataGroups = SpecialDataGroup_Struct.getObjectArray(m_SpecialDataGroups, release);
            result.Level = m_Level;
            return result;
        }

        public static DtcResult[] getObjectArray(StructArray_Struct array, bool release)
        {
            return RecordMarshal.ReadArray(array, release, (DtcResult_Struct s) => s.getObject(release));
        }

        public static void initObjectArray(ref StructArray_Struct array, DtcResult[] values)
        {
            RecordMarshal.WriteArray(ref array, values, v => new DtcResult_Struct(v));
        }
    }
}
