/*
 * Converts Target between its managed object and the sequential native record, which includes a
 * nested variant array, a string array and an optional link record. The constructor allocates
 * native copies of every string and nested value, and the record holds those blocks until
 * getObject reads it with release set. The static array helpers reuse the same per-element
 * conversions. Each helper passes its release flag to both the outer array and every element.
 */
using System;
using System.Runtime.InteropServices;

namespace Calrito.Sda
{
    /// <summary>
    /// Native record of <see cref="Target"/>: base-class fields first, then its own, in declaration
    /// order. The layout is mirrored field by field by the native side.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Unicode)]
    internal struct Target_Struct
    {
        public IntPtr m_Name;
        public IntPtr m_DisplayName;
        public IntPtr m_Description;
        public IntPtr m_DisplayNameId;
        public TargetType m_Type;
        /// <summary>
        /// The variant list is held inline as a StructArray_Struct, filled by
        /// VariantInfo_Struct.initObjectArray and read back by its getObjectArray, so both
        /// directions depend on VariantInfo_Struct's layout.
        /// </summary>
        public StructArray_Struct m_Variants;
        public StringArray_Struct m_Targets;
        public IntPtr m_AccessKey;
        public IntPtr m_LongName;
        public IntPtr m_Role;
        public IntPtr m_CurrentVariant;
        public uint m_LogicalAddress;
        public IntPtr m_LastSeenVariant;
        /// <summary>
        /// UnmanagedType.Bool marshals this as a four-byte Win32 BOOL rather than one byte, so the
        /// native side sees a 32-bit field here.
        /// </summary>
        [MarshalAs(UnmanagedType.Bool)] public bool m_Temporary;
        public IntPtr m_LinkInfo;

        public Target_Struct(Target managed)
        {
            m_Name = CFunctions.CopyString(managed.Name);
            m_DisplayName = CFunctions.CopyString(managed.DisplayName);
            m_Description = CFunctions.CopyString(managed.Description);
            m_DisplayNameId = CFunctions.CopyString(managed.DisplayNameId);
            m_Type = managed.Type;
            VariantInfo_Struct.initObjectArray(ref m_Variants, managed.Variants);
            m_Targets = new StringArray_Struct(managed.Targets);
            m_AccessKey = CFunctions.CopyString(managed.AccessKey);
            m_LongName = CFunctions.CopyString(managed.LongName);
            m_Role = CFunctions.CopyString(managed.Role);
            m_CurrentVariant = CFunctions.CopyString(managed.CurrentVariant);
            m_LogicalAddress = managed.LogicalAddress;
            m_LastSeenVariant = CFunctions.CopyString(managed.LastSeenVariant);
            m_Temporary = managed.Temporary;
            // A null LinkInfo becomes IntPtr.Zero instead of an allocated record, and getObject
            // turns that zero back into null.
            m_LinkInfo = managed.LinkInfo == null ? IntPtr.Zero : RecordMarshal.ToNative(new LinkInfo_Struct(managed.LinkInfo));
        }

        /// <summary>
        /// Copies the record into a new Target; with release set, every native block reachable from
        /// the record is freed afterwards.
        /// </summary>
        public Target getObject(bool release)
        {
            Target result = new Target();
            result.Name = RecordMarshal.ReadString(m_Name, release);
            result.DisplayName = RecordMarshal.ReadString(m_DisplayName, release);
            result.Description = RecordMarshal.ReadString(m_Description, release);
            result.DisplayNameId = RecordMarshal.ReadString(m_DisplayNameId, release);
            result.Type = m_Type;
            result.Variants = VariantInfo_Struct.getObjectArray(m_Variants, release);
            // The string array is passed by ref because this instance method works on the record's
            // own field, so ReadStrings can update that field in place rather than a copy.
            result.Targets = RecordMarshal.ReadStrings(ref m_Targets, release);
            result.AccessKey = RecordMarshal.ReadString(m_AccessKey, release);
            result.LongName = RecordMarshal.ReadString(m_LongName, release);
            result.Role = RecordMarshal.ReadString(m_Role, release);
            result.CurrentVariant = RecordMarshal.ReadString(m_CurrentVariant, release);
            result.LogicalAddress = m_LogicalAddress;
            result.LastSeenVariant = RecordMarshal.ReadString(m_LastSeenVariant, release);
            result.Temporary = m_Temporary;
            // Only a non-zero pointer is handed to FromNative. The nested record's getObject then
            // gets the same release flag, so its own blocks are freed as well.
            result.LinkInfo = m_LinkInfo == IntPtr.Zero ? null : RecordMarshal.FromNative<LinkInfo_Struct>(m_LinkInfo, release).getObject(release);
            return result;
        }

        public static Target[] getObjectArray(StructArray_Struct array, bool release)
        {
            return RecordMarshal.ReadArray(array, release, (Target_Struct s) => s.getObject(release));
        }

        public static void initObjectArray(ref StructArray_Struct array, Target[] values)
        {
            RecordMarshal.WriteArray(ref array, values, v => new Target_Struct(v));
        }
    }
}
