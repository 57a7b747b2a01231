/*
 * Converts a description of one flash data block between its managed form and a sequential native
 * record. The block carries seven leading strings, a segment list, a list of file names, an active
 * file name and an optional error. The constructor writes each string as a native pointer, the
 * segments as a StructArray_Struct through FlashSegmentInfo_Struct, and the file names as a
 * StringArray_Struct. getObject reads the same fields back into a new FlashDataBlockInfo. The
 * release flag reaches every string, both arrays and the nested error record.
 */
using System;
using System.Runtime.InteropServices;

namespace Calrito.Sda
{
    /// <summary>
    /// Native record of <see cref="FlashDataBlockInfo"/>: base-class fields first, then its own, in declaration
    /// order. The layout is mirrored field by field by the native side.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Unicode)]
    internal struct FlashDataBlockInfo_Struct
    {
        /// <summary>
        /// The layout must match the native record exactly. Two different kinds of array header sit
        /// between the pointer fields here, so their sizes also fix the offsets of every later
        /// field.
        /// </summary>
        public IntPtr m_Name;
        public IntPtr m_DisplayName;
        public IntPtr m_Description;
        public IntPtr m_DisplayNameId;
        public IntPtr m_Type;
        public IntPtr m_NamePattern;
        public IntPtr m_DataFormat;
        public StructArray_Struct m_Segments;
        [MarshalAs(UnmanagedType.Bool)] public bool m_LateBound;
        /// <summary>
        /// Unlike m_Segments, this holds strings rather than records, so it is built with the
        /// StringArray_Struct constructor and read back through ReadStrings.
        /// </summary>
        public StringArray_Struct m_MatchingFiles;
        public IntPtr m_ActiveFileName;
        public IntPtr m_Error;

        public FlashDataBlockInfo_Struct(FlashDataBlockInfo managed)
        {
            m_Name = CFunctions.CopyString(managed.Name);
            m_DisplayName = CFunctions.CopyString(managed.DisplayName);
            m_Description = CFunctions.CopyString(managed.Description);
            m_DisplayNameId = CFunctions.CopyString(managed.DisplayNameId);
            m_Type = CFunctions.CopyString(managed.Type);
            m_NamePattern = CFunctions.CopyString(managed.NamePattern);
            m_DataFormat = CFunctions.CopyString(managed.DataFormat);
            FlashSegmentInfo_Struct.initObjectArray(ref m_Segments, managed.Segments);
            m_LateBound = managed.LateBound;
            m_MatchingFiles = new StringArray_Struct(managed.MatchingFiles);
            m_ActiveFileName = CFunctions.CopyString(managed.ActiveFileName);
            // Only a non-null Error gets a native record; a null Error becomes IntPtr.Zero.
            m_Error = managed.Error == null ? IntPtr.Zero : RecordMarshal.ToNative(new SdaError_Struct(managed.Error));
        }

        /// <summary>
        /// Copies the record into a new FlashDataBlockInfo; with release set, every native block reachable from
        /// the record is freed afterwards.
        /// </summary>
        public FlashDataBlockInfo getObject(bool release)
        {
            FlashDataBlockInfo result = new FlashDataBlockInfo();
            result.Name = RecordMarshal.ReadString(m_Name, release);
            result.DisplayName = RecordMarshal.ReadString(m_DisplayName, release);
            result.Description = RecordMarshal.ReadString(m_Description, release);
            result.DisplayNameId = RecordMarshal.ReadString(m_DisplayNameId, release);
            result.Type = RecordMarshal.ReadString(m_Type, release);
            result.NamePattern = RecordMarshal.ReadString(m_NamePattern, release);
            result.DataFormat = RecordMarshal.ReadString(m_DataFormat, release);
            result.Segments = FlashSegmentInfo_Struct.getObjectArray(m_Segments, release);
            result.LateBound = m_LateBound;
            result.MatchingFiles = RecordMarshal.ReadStrings(ref m_MatchingFiles, release);
            result.ActiveFileName = RecordMarshal.ReadString(m_ActiveFileName, release);
            // A zero pointer turns back into null. A non-zero pointer is read as an
            // SdaError_Struct and converted with the same release flag.
            result.Error = m_Error == IntPtr.Zero ? null : RecordMarshal.FromNative<SdaError_Struct>(m_Error, release).getObject(release);
            return result;
        }

        public static FlashDataBlockInfo[] getObjectArray(StructArray_Struct array, bool release)
        {
            return RecordMarshal.ReadArray(array, release, (FlashDataBlockInfo_Struct s) => s.getObject(release));
        }

        public static void initObjectArray(ref StructArray_Struct array, FlashDataBlockInfo[] values)
        {
            RecordMarshal.WriteArray(ref array, values, v => new FlashDataBlockInfo_Struct(v));
        }
    }
}
