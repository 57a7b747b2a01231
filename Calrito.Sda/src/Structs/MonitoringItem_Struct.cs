/*
 * Converts a MonitoringItem between the managed object and a sequential, 4-byte-packed record for
 * native calls. The record includes the item's byte payload and an optional DoIPItem record. The
 * constructor builds the record, getObject rebuilds the object, and the static helpers apply these
 * two over a StructArray_Struct.
 */
using System;
using System.Runtime.InteropServices;

namespace Calrito.Sda
{
    /// <summary>
    /// Native record of <see cref="MonitoringItem"/>: base-class fields first, then its own, in declaration
    /// order. The layout is mirrored field by field by the native side.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Unicode)]
    internal struct MonitoringItem_Struct
    {
        public IntPtr m_Data;
        /// <summary>
        /// With Pack = 4, this 8-byte field is aligned to 4 rather than 8. In a 32-bit process
        /// m_Data takes bytes 0-3 and m_Timestamp starts at 4, where default packing would place it
        /// at 8. In a 64-bit process m_Data takes bytes 0-7 and m_Timestamp starts at 8.
        /// </summary>
        public ulong m_Timestamp;
        public uint m_Identifier;
        [MarshalAs(UnmanagedType.Bool)] public bool m_Receive;
        /// <summary>
        /// This is a 4-byte BOOL flag, not a pointer to an error record as in other records here.
        /// </summary>
        [MarshalAs(UnmanagedType.Bool)] public bool m_Error;
        [MarshalAs(UnmanagedType.Bool)] public bool m_Extended;
        public uint m_DataLength;
        public IntPtr m_Source;
        public IntPtr m_Description;
        public MonitoringItemType m_Type;
        public IntPtr m_DoIPItem;

        public MonitoringItem_Struct(MonitoringItem managed)
        {
            m_Data = CFunctions.CopyArray(managed.Data);
            m_Timestamp = managed.Timestamp;
            m_Identifier = managed.Identifier;
            m_Receive = managed.Receive;
            m_Error = managed.Error;
            m_Extended = managed.Extended;
            // DataLength is copied as given rather than computed from Data, so the caller must
            // keep the two consistent. getObject also reads Data without it, passing ReadBytes
            // only the pointer and the release flag.
            m_DataLength = managed.DataLength;
            m_Source = CFunctions.CopyString(managed.Source);
            m_Description = CFunctions.CopyString(managed.Description);
            m_Type = managed.Type;
            // A null DoIPItem becomes IntPtr.Zero, and getObject reads it back as null.
            m_DoIPItem = managed.DoIPItem == null ? IntPtr.Zero : RecordMarshal.ToNative(new DoIPItem_Struct(managed.DoIPItem));
        }

        /// <summary>
        /// Copies the record into a new MonitoringItem; with release set, every native block reachable from
        /// the record is freed afterwards.
        /// </summary>
        public MonitoringItem getObject(bool release)
        {
            MonitoringItem result = new MonitoringItem();
            result.Data = RecordMarshal.ReadBytes(m_Data, release);
            result.Timestamp = m_Timestamp;
            result.Identifier = m_Identifier;
            result.Receive = m_Receive;
            result.Error = m_Error;
            result.Extended = m_Extended;
            result.DataLength = m_DataLength;
            result.Source = RecordMarshal.ReadString(m_Source, release);
            result.Description = RecordMarshal.ReadString(m_Description, release);
            result.Type = m_Type;
            result.DoIPItem = m_DoIPItem == IntPtr.Zero ? null : RecordMarshal.FromNative<DoIPItem_Struct>(m_DoIPItem, release).getObject(release);
            return result;
        }

        public static MonitoringItem[] getObjectArray(StructArray_Struct array, bool release)
        {
            return RecordMarshal.ReadArray(array, release, (MonitoringItem_Struct s) => s.getObject(release));
        }

        public static void initObjectArray(ref StructArray_Struct array, MonitoringItem[] values)
        {
            RecordMarshal.WriteArray(ref array, values, v => new MonitoringItem_Struct(v));
        }
    }
}
