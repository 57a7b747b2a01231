/*
 * Converts a FlashSessionInfo between its managed object and the flat record exchanged with native
 * code, including two nested lists of child records. The constructor fills the string pointers,
 * the optional error and both inline StructArray_Struct fields by delegating to the child record
 * types' initObjectArray. getObject reverses each step with one release flag that is passed down
 * through the child records. The static helpers apply the same conversions to a whole
 * StructArray_Struct of sessions.
 */
using System;
using System.Runtime.InteropServices;

namespace Calrito.Sda
{
    /// <summary>
    /// Native record of <see cref="FlashSessionInfo"/>: base-class fields first, then its own, in declaration
    /// order. The layout is mirrored field by field by the native side.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Unicode)]
    internal struct FlashSessionInfo_Struct
    {
        public IntPtr m_Name;
        public IntPtr m_DisplayName;
        public IntPtr m_Description;
        public IntPtr m_DisplayNameId;
        public IntPtr m_Key;
        public IntPtr m_JobName;
        public IntPtr m_DatabaseFileName;
        public IntPtr m_Target;
        /// <summary>
        /// Held inline rather than behind a pointer, so the size of StructArray_Struct shifts the
        /// offset of every field after it and must match the native layout.
        /// </summary>
        public StructArray_Struct m_DataBlocks;
        public uint m_Priority;
        /// <summary>
        /// Under Pack = 4 this ulong needs only 4-byte alignment, so no padding is inserted after
        /// the uint m_Priority.
        /// </summary>
        public ulong m_Size;
        public IntPtr m_Error;
        public StructArray_Struct m_Classes;
        /// <summary>
        /// Marshalled as a 4-byte BOOL, so it adds four bytes at the end of the record rather than
        /// one.
        /// </summary>
        [MarshalAs(UnmanagedType.Bool)] public bool m_Temporary;

        public FlashSessionInfo_Struct(FlashSessionInfo managed)
        {
            m_Name = CFunctions.CopyString(managed.Name);
            m_DisplayName = CFunctions.CopyString(managed.DisplayName);
            m_Description = CFunctions.CopyString(managed.Description);
            m_DisplayNameId = CFunctions.CopyString(managed.DisplayNameId);
            m_Key = CFunctions.CopyString(managed.Key);
            m_JobName = CFunctions.CopyString(managed.JobName);
            m_DatabaseFileName = CFunctions.CopyString(managed.DatabaseFileName);
            m_Target = CFunctions.CopyString(managed.Target);
            // The child type writes the data block list straight into this record's field through
            // ref; a null or empty managed list is handled by that helper, not here.
            FlashDataBlockInfo_Struct.initObjectArray(ref m_DataBlocks, managed.DataBlocks);
            m_Priority = managed.Priority;
            m_Size = managed.Size;
            // Null maps to IntPtr.Zero so that getObject can give back null rather than an empty
            // error.
            m_Error = managed.Error == null ? IntPtr.Zero : RecordMarshal.ToNative(new SdaError_Struct(managed.Error));
            FlashSessionsClassInfo_Struct.initObjectArray(ref m_Classes, managed.Classes);
            m_Temporary = managed.Temporary;
        }

        /// <summary>
        /// Copies the record into a new FlashSessionInfo; with release set, every native block reachable from
        /// the record is freed afterwards.
        /// </summary>
        public FlashSessionInfo getObject(bool release)
        {
            FlashSessionInfo result = new FlashSessionInfo();
            result.Name = RecordMarshal.ReadString(m_Name, release);
            result.DisplayName = RecordMarshal.ReadString(m_DisplayName, release);
            result.Description = RecordMarshal.ReadString(m_Description, release);
            result.DisplayNameId = RecordMarshal.ReadString(m_DisplayNameId, release);
            result.Key = RecordMarshal.ReadString(m_Key, release);
            result.JobName = RecordMarshal.ReadString(m_JobName, release);
            result.DatabaseFileName = RecordMarshal.ReadString(m_DatabaseFileName, release);
            result.Target = RecordMarshal.ReadString(m_Target, release);
            // Child records are read with the same release flag, so with release set their strings
            // are freed together with this record's.
            result.DataBlocks = FlashDataBlockInfo_Struct.getObjectArray(m_DataBlocks, release);
            result.Priority = m_Priority;
            result.Size = m_Size;
            result.Error = m_Error == IntPtr.Zero ? null : RecordMarshal.FromNative<SdaError_Struct>(m_Error, release).getObject(release);
            // Classes is read last among the pointer fields, after Error, mirroring the
            // constructor's order; the order of reads does not change the result because each
            // field is read once.
            result.Classes = FlashSessionsClassInfo_Struct.getObjectArray(m_Classes, release);
            result.Temporary = m_Temporary;
            return result;
        }

        /// <summary>
        /// Each element is converted by its own getObject with the captured release flag.
        /// </summary>
        public static FlashSessionInfo[] getObjectArray(StructArray_Struct array, bool release)
        {
            return RecordMarshal.ReadArray(array, release, (FlashSessionInfo_Struct s) => s.getObject(release));
        }

        /// <summary>
        /// Each managed session passes through the constructor, so each gets its own native strings
        /// and child arrays.
        /// </summary>
        public static void initObjectArray(ref StructArray_Struct array, FlashSessionInfo[] values)
        {
            RecordMarshal.WriteArray(ref array, values, v => new FlashSessionInfo_Struct(v));
        }
    }
}
