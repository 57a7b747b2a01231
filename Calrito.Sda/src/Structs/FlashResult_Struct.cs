/*
 * Converts a FlashResult between its managed object and the flat record that native code reads and
 * fills. The constructor goes from managed to native: it turns each string, the optional error and
 * the Infos list into pointer or array fields. getObject goes back the other way, passing each
 * pointer to a RecordMarshal reader with the caller's release flag. The two static helpers do the
 * same conversions element by element on a StructArray_Struct.
 */
using System;
using System.Runtime.InteropServices;

namespace Calrito.Sda
{
    /// <summary>
    /// Native record of <see cref="FlashResult"/>: base-class fields first, then its own, in declaration
    /// order. The layout is mirrored field by field by the native side.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Unicode)]
    internal struct FlashResult_Struct
    {
        public IntPtr m_Error;
        public IntPtr m_Target;
        /// <summary>
        /// Pack = 4 puts the 4-byte BOOL that follows on a 4-byte boundary, so two padding bytes
        /// come after this ushort; in a 64-bit process m_Progress sits at offset 16 and m_Started
        /// at 20.
        /// </summary>
        public ushort m_Progress;
        [MarshalAs(UnmanagedType.Bool)] public bool m_Started;
        public IntPtr m_Session;
        [MarshalAs(UnmanagedType.Bool)] public bool m_Finished;
        public uint m_Time;
        public StringArray_Struct m_Infos;
        public IntPtr m_Class;
        public IntPtr m_Priority;

        public FlashResult_Struct(FlashResult managed)
        {
            // A null error goes out as IntPtr.Zero rather than as an empty record, and getObject
            // maps Zero back to null, so a missing error survives a round trip.
            m_Error = managed.Error == null ? IntPtr.Zero : RecordMarshal.ToNative(new SdaError_Struct(managed.Error));
            m_Target = CFunctions.CopyString(managed.Target);
            m_Progress = managed.Progress;
            m_Started = managed.Started;
            m_Session = CFunctions.CopyString(managed.Session);
            m_Finished = managed.Finished;
            m_Time = managed.Time;
            m_Infos = new StringArray_Struct(managed.Infos);
            m_Class = CFunctions.CopyString(managed.Class);
            m_Priority = CFunctions.CopyString(managed.Priority);
        }

        /// <summary>
        /// Copies the record into a new FlashResult; with release set, every native block reachable from
        /// the record is freed afterwards.
        /// </summary>
        public FlashResult getObject(bool release)
        {
            FlashResult result = new FlashResult();
            // Pointer fields are passed by value, so after a read with release set they still hold
            // their old addresses; a record must be read with release at most once.
            result.Error = m_Error == IntPtr.Zero ? null : RecordMarshal.FromNative<SdaError_Struct>(m_Error, release).getObject(release);
            result.Target = RecordMarshal.ReadString(m_Target, release);
            result.Progress = m_Progress;
            result.Started = m_Started;
            result.Session = RecordMarshal.ReadString(m_Session, release);
            result.Finished = m_Finished;
            result.Time = m_Time;
            // m_Infos is passed by ref, so the reader works on this record's own field rather than
            // on a copy.
            result.Infos = RecordMarshal.ReadStrings(ref m_Infos, release);
            result.Class = RecordMarshal.ReadString(m_Class, release);
            result.Priority = RecordMarshal.ReadString(m_Priority, release);
            return result;
        }

        /// <summary>
        /// The lambda captures release, so every element, and everything it points to, follows the
        /// same ownership choice as the array.
        /// </summary>
        public static FlashResult[] getObjectArray(StructArray_Struct array, bool release)
        {
            return RecordMarshal.ReadArray(array, release, (FlashResult_Struct s) => s.getObject(release));
        }

        /// <summary>
        /// array is passed by ref so the element list is written into the caller's field; each
        /// element is built by the constructor and gets its own native copies.
        /// </summary>
        public static void initObjectArray(ref StructArray_Struct array, FlashResult[] values)
        {
            RecordMarshal.WriteArray(ref array, values, v => new FlashResult_Struct(v));
        }
    }
}
