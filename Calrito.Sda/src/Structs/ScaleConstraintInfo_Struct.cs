/*
 * Converts a ScaleConstraintInfo to and from its native record. The constructor turns six strings
 * into native pointers, and getObject reads them back. The computed flag and the range info are
 * copied by value with no conversion.
 */
using System;
using System.Runtime.InteropServices;

namespace Calrito.Sda
{
    /// <summary>
    /// Native record of <see cref="ScaleConstraintInfo"/>: base-class fields first, then its own, in declaration
    /// order. The layout is mirrored field by field by the native side.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Unicode)]
    internal struct ScaleConstraintInfo_Struct
    {
        public IntPtr m_Name;
        public IntPtr m_DisplayName;
        public IntPtr m_Description;
        public IntPtr m_DisplayNameId;
        /// <summary>
        /// The limits are carried as text, copied by CopyString in the same way as the name fields,
        /// not as numeric values.
        /// </summary>
        public IntPtr m_LowerLimit;
        public IntPtr m_UpperLimit;
        [MarshalAs(UnmanagedType.Bool)] public bool m_IsComputed;
        /// <summary>
        /// Stored inline as the same ParamRangeInfo type on both sides, so its layout must match
        /// the native one as well. In a 32-bit process it begins at offset 28, after six 4-byte
        /// pointers and the 4-byte BOOL.
        /// </summary>
        public ParamRangeInfo m_RangeInfo;

        public ScaleConstraintInfo_Struct(ScaleConstraintInfo managed)
        {
            m_Name = CFunctions.CopyString(managed.Name);
            m_DisplayName = CFunctions.CopyString(managed.DisplayName);
            m_Description = CFunctions.CopyString(managed.Description);
            m_DisplayNameId = CFunctions.CopyString(managed.DisplayNameId);
            m_LowerLimit = CFunctions.CopyString(managed.LowerLimit);
            m_UpperLimit = CFunctions.CopyString(managed.UpperLimit);
            m_IsComputed = managed.IsComputed;
            m_RangeInfo = managed.RangeInfo;
        }

        /// <summary>
        /// Copies the record into a new ScaleConstraintInfo; with release set, every native block reachable from
        /// the record is freed afterwards.
        /// </summary>
        public ScaleConstraintInfo getObject(bool release)
        {
            ScaleConstraintInfo result = new ScaleConstraintInfo();
            result.Name = RecordMarshal.ReadString(m_Name, release);
            result.DisplayName = RecordMarshal.ReadString(m_DisplayName, release);
            result.Description = RecordMarshal.ReadString(m_Description, release);
            result.DisplayNameId = RecordMarshal.ReadString(m_DisplayNameId, release);
            result.LowerLimit = RecordMarshal.ReadString(m_LowerLimit, release);
            result.UpperLimit = RecordMarshal.ReadString(m_UpperLimit, release);
            result.IsComputed = m_IsComputed;
            // Assigned directly with no helper, so release frees nothing for this field.
            result.RangeInfo = m_RangeInfo;
            return result;
        }

        public static ScaleConstraintInfo[] getObjectArray(StructArray_Struct array, bool release)
        {
            // Each element is converted through getObject with the same release flag, so the
            // strings inside the elements are freed or kept together with the array.
            return RecordMarshal.ReadArray(array, release, (ScaleConstraintInfo_Struct s) => s.getObject(release));
        }

        public static void initObjectArray(ref StructArray_Struct array, ScaleConstraintInfo[] values)
        {
            RecordMarshal.WriteArray(ref array, values, v => new ScaleConstraintInfo_Struct(v));
        }
    }
}
