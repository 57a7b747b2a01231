/*
 * Converts one configuration parameter between its managed object and a fixed-layout native
 * record, in both directions. The constructor copies each string, byte array, nested error and
 * list into native blocks and stores their addresses. getObject reads those addresses back into a
 * new ConfigParameterItem and, when release is true, frees each block as it reads it. The two
 * static helpers apply the same conversion to whole arrays through RecordMarshal, so this type
 * also serves as the element converter for arrays of parameters held by other records.
 */
using System;
using System.Runtime.InteropServices;

namespace Calrito.Sda
{
    /// <summary>
    /// Native record of <see cref="ConfigParameterItem"/>: base-class fields first, then its own, in declaration
    /// order. The layout is mirrored field by field by the native side.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Unicode)]
    internal struct ConfigParameterItem_Struct
    {
        /// <summary>
        /// Each IntPtr field holds the address of a native block made in the constructor. Fields
        /// must keep this exact order and width, because native code reads them by offset.
        /// </summary>
        public IntPtr m_Name;
        public IntPtr m_DisplayName;
        public IntPtr m_Description;
        public IntPtr m_DisplayNameId;
        /// <summary>
        /// The enum is stored inline, so its underlying type sets the width the native side expects
        /// at this offset.
        /// </summary>
        public DataType m_Type;
        public IntPtr m_Unit;
        public IntPtr m_LowerLimit;
        public IntPtr m_UpperLimit;
        public IntPtr m_DefaultValue;
        /// <summary>
        /// The string list is embedded by value rather than behind a pointer, so its own fields
        /// take up space inside this record.
        /// </summary>
        public StringArray_Struct m_ValueList;
        public IntPtr m_Error;
        public int m_BytePosition;
        public int m_BitPosition;
        public int m_BitLength;
        public uint m_DecimalPlaces;
        /// <summary>
        /// With Pack = 4, this single byte is followed by three padding bytes. The 4-byte BOOL
        /// after it therefore starts on the next 4-byte boundary, for example at offset 4 rather
        /// than offset 1 past m_DecimalPlaces.
        /// </summary>
        public byte m_Radix;
        [MarshalAs(UnmanagedType.Bool)] public bool m_HasDefaultValue;
        public IntPtr m_RawValue;
        /// <summary>
        /// The range info is copied as a whole value in both directions with no conversion, so
        /// ParamRangeInfo must itself match the native layout.
        /// </summary>
        public ParamRangeInfo m_RangeInfo;
        public StructArray_Struct m_ItemValues;
        public IntPtr m_Value;

        public ConfigParameterItem_Struct(ConfigParameterItem managed)
        {
            m_Name = CFunctions.CopyString(managed.Name);
            m_DisplayName = CFunctions.CopyString(managed.DisplayName);
            m_Description = CFunctions.CopyString(managed.Description);
            m_DisplayNameId = CFunctions.CopyString(managed.DisplayNameId);
            m_Type = managed.Type;
            m_Unit = CFunctions.CopyString(managed.Unit);
            m_LowerLimit = CFunctions.CopyString(managed.LowerLimit);
            m_UpperLimit = CFunctions.CopyString(managed.UpperLimit);
            m_DefaultValue = CFunctions.CopyString(managed.DefaultValue);
            m_ValueList = new StringArray_Struct(managed.ValueList);
            // A missing error is encoded as IntPtr.Zero, not as an empty record. getObject tests
            // for exactly that value before dereferencing.
            m_Error = managed.Error == null ? IntPtr.Zero : RecordMarshal.ToNative(new SdaError_Struct(managed.Error));
            m_BytePosition = managed.BytePosition;
            m_BitPosition = managed.BitPosition;
            m_BitLength = managed.BitLength;
            m_DecimalPlaces = managed.DecimalPlaces;
            m_Radix = managed.Radix;
            m_HasDefaultValue = managed.HasDefaultValue;
            m_RawValue = CFunctions.CopyArray(managed.RawValue);
            m_RangeInfo = managed.RangeInfo;
            // The array field is filled in place through ref, because the helper writes into the
            // embedded StructArray_Struct rather than returning one.
            NameValue_Struct.initObjectArray(ref m_ItemValues, managed.ItemValues);
            m_Value = CFunctions.CopyString(managed.Value);
        }

        /// <summary>
        /// Copies the record into a new ConfigParameterItem; with release set, every native block reachable from
        /// the record is freed afterwards.
        /// </summary>
        public ConfigParameterItem getObject(bool release)
        {
            ConfigParameterItem result = new ConfigParameterItem();
            result.Name = RecordMarshal.ReadString(m_Name, release);
            result.DisplayName = RecordMarshal.ReadString(m_DisplayName, release);
            result.Description = RecordMarshal.ReadString(m_Description, release);
            result.DisplayNameId = RecordMarshal.ReadString(m_DisplayNameId, release);
            result.Type = m_Type;
            result.Unit = RecordMarshal.ReadString(m_Unit, release);
            result.LowerLimit = RecordMarshal.ReadString(m_LowerLimit, release);
            result.UpperLimit = RecordMarshal.ReadString(m_UpperLimit, release);
            result.DefaultValue = RecordMarshal.ReadString(m_DefaultValue, release);
            result.ValueList = RecordMarshal.ReadStrings(ref m_ValueList, release);
            // The zero check must come first, because FromNative would otherwise read from a null
            // address. The same release flag reaches the nested error's own getObject, so its
            // strings are freed along with it.
            result.Error = m_Error == IntPtr.Zero ? null : RecordMarshal.FromNative<SdaError_Struct>(m_Error, release).getObject(release);
            result.BytePosition = m_BytePosition;
            result.BitPosition = m_BitPosition;
            result.BitLength = m_BitLength;
            result.DecimalPlaces = m_DecimalPlaces;
            result.Radix = m_Radix;
            result.HasDefaultValue = m_HasDefaultValue;
            result.RawValue = RecordMarshal.ReadBytes(m_RawValue, release);
            result.RangeInfo = m_RangeInfo;
            result.ItemValues = NameValue_Struct.getObjectArray(m_ItemValues, release);
            result.Value = RecordMarshal.ReadString(m_Value, release);
            return result;
        }

        public static ConfigParameterItem[] getObjectArray(StructArray_Struct array, bool release)
        {
            // The lambda captures release, so each element's nested blocks are freed or kept in
            // step with the array itself.
            return RecordMarshal.ReadArray(array, release, (ConfigParameterItem_Struct s) => s.getObject(release));
        }

        public static void initObjectArray(ref StructArray_Struct array, ConfigParameterItem[] values)
        {
            // Each managed element is turned into its native record by this type's constructor,
            // which allocates that element's strings and nested arrays.
            RecordMarshal.WriteArray(ref array, values, v => new ConfigParameterItem_Struct(v));
        }
    }
}
