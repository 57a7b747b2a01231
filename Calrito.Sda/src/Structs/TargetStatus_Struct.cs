/*
 * Converts TargetStatus between its managed object and the sequential native record. The
 * constructor copies each string and the optional error into native memory, and getObject reads
 * them back into a new object. The two static helpers apply the same conversions element by
 * element through RecordMarshal's array routines. The release flag is passed down unchanged, so
 * nested blocks are freed by the same call that reads them.
 */
using System;
using System.Runtime.InteropServices;

namespace Calrito.Sda
{
    /// <summary>
    /// Native record of <see cref="TargetStatus"/>: base-class fields first, then its own, in declaration
    /// order. The layout is mirrored field by field by the native side.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Unicode)]
    internal struct TargetStatus_Struct
    {
        /// <summary>
        /// Four pointer fields come first and the counters follow them, so reordering any field
        /// shifts every later offset the native side reads.
        /// </summary>
        public IntPtr m_Target;
        public IntPtr m_CurrentVariant;
        public IntPtr m_LastSeenVariant;
        public IntPtr m_Error;
        public TargetState m_State;
        public uint m_OpenCounter;
        public uint m_OnlineCounter;
        public uint m_StartCommCounter;
        public uint m_LockedCounter;

        public TargetStatus_Struct(TargetStatus managed)
        {
            m_Target = CFunctions.CopyString(managed.Target);
            m_CurrentVariant = CFunctions.CopyString(managed.CurrentVariant);
            m_LastSeenVariant = CFunctions.CopyString(managed.LastSeenVariant);
            // A null Error is stored as IntPtr.Zero rather than an allocated record, and getObject
            // maps that zero back to null, so a missing error round-trips.
            m_Error = managed.Error == null ? IntPtr.Zero : RecordMarshal.ToNative(new SdaError_Struct(managed.Error));
            m_State = managed.State;
            m_OpenCounter = managed.OpenCounter;
            m_OnlineCounter = managed.OnlineCounter;
            m_StartCommCounter = managed.StartCommCounter;
            m_LockedCounter = managed.LockedCounter;
        }

        /// <summary>
        /// Copies the record into a new TargetStatus; with release set, every native block reachable from
        /// the record is freed afterwards.
        /// </summary>
        public TargetStatus getObject(bool release)
        {
            TargetStatus result = new TargetStatus();
            result.Target = RecordMarshal.ReadString(m_Target, release);
            result.CurrentVariant = RecordMarshal.ReadString(m_CurrentVariant, release);
            result.LastSeenVariant = RecordMarshal.ReadString(m_LastSeenVariant, release);
            // The zero check keeps FromNative away from an absent error. Otherwise the nested
            // record is copied out and its own getObject gets the same release flag, so its
            // strings are freed as well.
            result.Error = m_Error == IntPtr.Zero ? null : RecordMarshal.FromNative<SdaError_Struct>(m_Error, release).getObject(release);
            result.State = m_State;
            result.OpenCounter = m_OpenCounter;
            result.OnlineCounter = m_OnlineCounter;
            result.StartCommCounter = m_StartCommCounter;
            result.LockedCounter = m_LockedCounter;
            return result;
        }

        public static TargetStatus[] getObjectArray(StructArray_Struct array, bool release)
        {
            return RecordMarshal.ReadArray(array, release, (TargetStatus_Struct s) => s.getObject(release));
        }

        public static void initObjectArray(ref StructArray_Struct array, TargetStatus[] values)
        {
            RecordMarshal.WriteArray(ref array, values, v => new TargetStatus_Struct(v));
        }
    }
}
