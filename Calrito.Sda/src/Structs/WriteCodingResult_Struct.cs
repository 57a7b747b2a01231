/*
 * Converts a WriteCodingResult to and from a sequential native record. Error and Response are
 * nested records reached through pointers that are zero when absent, Infos is an embedded string
 * array, and Target is a copied string. The constructor builds each nested record and writes it
 * out through ToNative. getObject reads everything back into a new managed object, passing one
 * release flag to each nested record, to the string array and to the string.
 */
using System;
using System.Runtime.InteropServices;

namespace Calrito.Sda
{
    /// <summary>
    /// Native record of <see cref="WriteCodingResult"/>: base-class fields first, then its own, in declaration
    /// order. The layout is mirrored field by field by the native side.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Unicode)]
    internal struct WriteCodingResult_Struct
    {
        /// <summary>
        /// Zero when there is no error; otherwise it points to a separately allocated
        /// SdaError_Struct.
        /// </summary>
        public IntPtr m_Error;
        public ushort m_Progress;
        /// <summary>
        /// Like m_Finished, marshalled as a 4-byte integer, so the native record needs 4-byte
        /// fields for both.
        /// </summary>
        [MarshalAs(UnmanagedType.Bool)] public bool m_Started;
        public IntPtr m_Response;
        [MarshalAs(UnmanagedType.Bool)] public bool m_Finished;
        public uint m_Time;
        /// <summary>
        /// Embedded by value, so its size is part of this record's layout.
        /// </summary>
        public StringArray_Struct m_Infos;
        public IntPtr m_Target;

        public WriteCodingResult_Struct(WriteCodingResult managed)
        {
            // A null managed value maps to IntPtr.Zero; otherwise the error is converted and
            // placed in its own block.
            m_Error = managed.Error == null ? IntPtr.Zero : RecordMarshal.ToNative(new SdaError_Struct(managed.Error));
            m_Progress = managed.Progress;
            m_Started = managed.Started;
            m_Response = managed.Response == null ? IntPtr.Zero : RecordMarshal.ToNative(new ResponseResult_Struct(managed.Response));
            m_Finished = managed.Finished;
            m_Time = managed.Time;
            // The StringArray_Struct constructor builds the native form of the Infos strings.
            m_Infos = new StringArray_Struct(managed.Infos);
            m_Target = CFunctions.CopyString(managed.Target);
        }

        /// <summary>
        /// Copies the record into a new WriteCodingResult; with release set, every native block reachable from
        /// the record is freed afterwards.
        /// </summary>
        public WriteCodingResult getObject(bool release)
        {
            WriteCodingResult result = new WriteCodingResult();
            // A zero pointer yields null; otherwise FromNative and the nested getObject both
            // receive the release flag.
            result.Error = m_Error == IntPtr.Zero ? null : RecordMarshal.FromNative<SdaError_Struct>(m_Error, release).getObject(release);
            result.Progress = m_Progress;
            result.Started = m_Started;
            result.Response = m_Response == IntPtr.Zero ? null : RecordMarshal.FromNative<ResponseResult_Struct>(m_Response, release).getObject(release);
            result.Finished = m_Finished;
            result.Time = m_Time;
            // ReadStrings takes the field by ref, so it works on this instance's own array header
            // rather than on a copy.
            result.Infos = RecordMarshal.ReadStrings(ref m_Infos, release);
            result.Target = RecordMarshal.ReadString(m_Target, release);
            return result;
        }

        public static WriteCodingResult[] getObjectArray(StructArray_Struct array, bool release)
        {
            return RecordMarshal.ReadArray(array, release, (WriteCodingResult_Struct s) => s.getObject(release));
        }

        public static void initObjectArray(ref StructArray_Struct array, WriteCodingResult[] values)
        {
            // Each element owns the native blocks allocated by its own constructor call.
            RecordMarshal.WriteArray(ref array, values, v => new WriteCodingResult_Struct(v));
        }
    }
}
