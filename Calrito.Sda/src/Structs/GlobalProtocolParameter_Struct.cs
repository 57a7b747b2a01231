/*
 * Converts a GlobalProtocolParameter, a parameter description with limits, value list, bit and
 * byte placement, constraints and unit, between its managed object and a flat native record. The
 * constructor copies value fields directly and turns strings, the list of sub-parameters, the
 * value list and three optional nested records (error, two constraints, unit dimension) into
 * pointer or inline array fields. getObject reverses each conversion with one release flag that
 * reaches every nested record. The static helpers apply the same conversions to each element of a
 * StructArray_Struct.
 */
using System;
using System.Runtime.InteropServices;

namespace Calrito.Sda
{
    /// <summary>
    /// Native record of <see cref="GlobalProtocolParameter"/>: base-class fields first, then its own, in declaration
    /// order. The layout is mirrored field by field by the native side.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Unicode)]
    internal struct GlobalProtocolParameter_Struct
    {
        public IntPtr m_Name;
        public IntPtr m_DisplayName;
        public IntPtr m_Description;
        public IntPtr m_DisplayNameId;
        /// <summary>
        /// The enum is stored by its underlying type, so its size here must match the native field.
        /// </summary>
        public DataType m_Type;
        public IntPtr m_Unit;
        /// <summary>
        /// An inline array of child parameter records, filled and read through
        /// ParameterInfo_Struct, so parameters can nest.
        /// </summary>
        public StructArray_Struct m_Parameters;
        /// <summary>
        /// The limits and default value travel as strings, not numbers, whatever m_Type says.
        /// </summary>
        public IntPtr m_LowerLimit;
        public IntPtr m_UpperLimit;
        public IntPtr m_DefaultValue;
        /// <summary>
        /// Held inline; its size affects the offset of every field after it.
        /// </summary>
        public StringArray_Struct m_ValueList;
        /// <summary>
        /// Marshalled as a 4-byte BOOL; each of the five bool fields in this record takes four
        /// bytes, not one.
        /// </summary>
        [MarshalAs(UnmanagedType.Bool)] public bool m_SupportsCoded;
        public DataType m_CodedType;
        public IntPtr m_Error;
        [MarshalAs(UnmanagedType.Bool)] public bool m_Const;
        public int m_MinLength;
        public int m_MaxLength;
        public int m_ByteLength;
        public int m_BytePosition;
        public int m_BitPosition;
        public int m_BitLength;
        public int m_McdType;
        public uint m_DecimalPlaces;
        /// <summary>
        /// Pack = 4 places the next IntPtr on a 4-byte boundary, so three padding bytes follow this
        /// byte.
        /// </summary>
        public byte m_Radix;
        /// <summary>
        /// Both constraints and the unit dimension are optional nested records: IntPtr.Zero here
        /// means null on the managed side, in both directions.
        /// </summary>
        public IntPtr m_PhysicalConstraint;
        public IntPtr m_InternalConstraint;
        public IntPtr m_Semantic;
        public IntPtr m_Path;
        public IntPtr m_SwitchKeyParam;
        /// <summary>
        /// Kept as its own flag rather than derived from m_DefaultValue; both are copied as given.
        /// </summary>
        [MarshalAs(UnmanagedType.Bool)] public bool m_HasDefaultValue;
        public IntPtr m_UnitDimension;
        public IntPtr m_Service;
        [MarshalAs(UnmanagedType.Bool)] public bool m_Active;
        public IntPtr m_Value;

        /// <summary>
        /// Fields are filled in declaration order, matching the native layout; each string and
        /// nested record gets its own native copy.
        /// </summary>
        public GlobalProtocolParameter_Struct(GlobalProtocolParameter managed)
        {
            m_Name = CFunctions.CopyString(managed.Name);
            m_DisplayName = CFunctions.CopyString(managed.DisplayName);
            m_Description = CFunctions.CopyString(managed.Description);
            m_DisplayNameId = CFunctions.CopyString(managed.DisplayNameId);
            m_Type = managed.Type;
            m_Unit = CFunctions.CopyString(managed.Unit);
            // The child type writes the sub-parameter list straight into this record's field
            // through ref.
            ParameterInfo_Struct.initObjectArray(ref m_Parameters, managed.Parameters);
            m_LowerLimit = CFunctions.CopyString(managed.LowerLimit);
            m_UpperLimit = CFunctions.CopyString(managed.UpperLimit);
            m_DefaultValue = CFunctions.CopyString(managed.DefaultValue);
            // The managed value list is copied into the inline string array.
            m_ValueList = new StringArray_Struct(managed.ValueList);
            m_SupportsCoded = managed.SupportsCoded;
            m_CodedType = managed.CodedType;
            m_Error = managed.Error == null ? IntPtr.Zero : RecordMarshal.ToNative(new SdaError_Struct(managed.Error));
            m_Const = managed.Const;
            m_MinLength = managed.MinLength;
            m_MaxLength = managed.MaxLength;
            m_ByteLength = managed.ByteLength;
            m_BytePosition = managed.BytePosition;
            m_BitPosition = managed.BitPosition;
            m_BitLength = managed.BitLength;
            m_McdType = managed.McdType;
            m_DecimalPlaces = managed.DecimalPlaces;
            m_Radix = managed.Radix;
            // A null constraint becomes IntPtr.Zero; otherwise the constraint is built as its own
            // record and stored behind a pointer, so getObject must read it back through
            // FromNative.
            m_PhysicalConstraint = managed.PhysicalConstraint == null ? IntPtr.Zero : RecordMarshal.ToNative(new ConstraintInfo_Struct(managed.PhysicalConstraint));
            m_InternalConstraint = managed.InternalConstraint == null ? IntPtr.Zero : RecordMarshal.ToNative(new ConstraintInfo_Struct(managed.InternalConstraint));
            m_Semantic = CFunctions.CopyString(managed.Semantic);
            m_Path = CFunctions.CopyString(managed.Path);
            m_SwitchKeyParam = CFunctions.CopyString(managed.SwitchKeyParam);
            m_HasDefaultValue = managed.HasDefaultValue;
            // The unit dimension follows the same null-to-Zero rule as the constraints and the
            // error.
            m_UnitDimension = managed.UnitDimension == null ? IntPtr.Zero : RecordMarshal.ToNative(new UnitInfo_Struct(managed.UnitDimension));
            m_Service = CFunctions.CopyString(managed.Service);
            m_Active = managed.Active;
            m_Value = CFunctions.CopyString(managed.Value);
        }

        /// <summary>
        /// Copies the record into a new GlobalProtocolParameter; with release set, every native block reachable from
        /// the record is freed afterwards.
        /// </summary>
        public GlobalProtocolParameter getObject(bool release)
        {
            GlobalProtocolParameter result = new GlobalProtocolParameter();
            result.Name = RecordMarshal.ReadString(m_Name, release);
            result.DisplayName = RecordMarshal.ReadString(m_DisplayName, release);
            result.Description = RecordMarshal.ReadString(m_Description, release);
            result.DisplayNameId = RecordMarshal.ReadString(m_DisplayNameId, release);
            result.Type = m_Type;
            result.Unit = RecordMarshal.ReadString(m_Unit, release);
            // Sub-parameters are converted with the same release flag, so with release set their
            // native data is freed along with this record's.
            result.Parameters = ParameterInfo_Struct.getObjectArray(m_Parameters, release);
            result.LowerLimit = RecordMarshal.ReadString(m_LowerLimit, release);
            result.UpperLimit = RecordMarshal.ReadString(m_UpperLimit, release);
            result.DefaultValue = RecordMarshal.ReadString(m_DefaultValue, release);
            // Passed by ref so the reader works on this record's own value list rather than on a
            // copy.
            result.ValueList = RecordMarshal.ReadStrings(ref m_ValueList, release);
            result.SupportsCoded = m_SupportsCoded;
            result.CodedType = m_CodedType;
            result.Error = m_Error == IntPtr.Zero ? null : RecordMarshal.FromNative<SdaError_Struct>(m_Error, release).getObject(release);
            result.Const = m_Const;
            result.MinLength = m_MinLength;
            result.MaxLength = m_MaxLength;
            result.ByteLength = m_ByteLength;
            result.BytePosition = m_BytePosition;
            result.BitPosition = m_BitPosition;
            result.BitLength = m_BitLength;
            result.McdType = m_McdType;
            result.DecimalPlaces = m_DecimalPlaces;
            result.Radix = m_Radix;
            // Zero gives null; otherwise the pointed-to record is read and converted with the same
            // release flag. Because the pointer field is passed by value, it keeps its address
            // after release, so the record must not be read again.
            result.PhysicalConstraint = m_PhysicalConstraint == IntPtr.Zero ? null : RecordMarshal.FromNative<ConstraintInfo_Struct>(m_PhysicalConstraint, release).getObject(release);
            result.InternalConstraint = m_InternalConstraint == IntPtr.Zero ? null : RecordMarshal.FromNative<ConstraintInfo_Struct>(m_InternalConstraint, release).getObject(release);
            result.Semantic = RecordMarshal.ReadString(m_Semantic, release);
            result.Path = RecordMarshal.ReadString(m_Path, release);
            result.SwitchKeyParam = RecordMarshal.ReadString(m_SwitchKeyParam, release);
            result.HasDefaultValue = m_HasDefaultValue;
            // Same optional-record rule as the two constraints above.
            result.UnitDimension = m_UnitDimension == IntPtr.Zero ? null : RecordMarshal.FromNative<UnitInfo_Struct>(m_UnitDimension, release).getObject(release);
            result.Service = RecordMarshal.ReadString(m_Service, release);
            result.Active = m_Active;
            result.Value = RecordMarshal.ReadString(m_Value, release);
            return result;
        }

        /// <summary>
        /// Each element is converted with the captured release flag, so the whole tree of each
        /// parameter follows one ownership choice.
        /// </summary>
        public static GlobalProtocolParameter[] getObjectArray(StructArray_Struct array, bool release)
        {
            return RecordMarshal.ReadArray(array, release, (GlobalProtocolParameter_Struct s) => s.getObject(release));
        }

        /// <summary>
        /// The array is passed by ref so the list lands in the caller's field, as
        /// GlobalProtocolParameterSet_Struct's constructor uses it.
        /// </summary>
        public static void initObjectArray(ref StructArray_Struct array, GlobalProtocolParameter[] values)
        {
            RecordMarshal.WriteArray(ref array, values, v => new GlobalProtocolParameter_Struct(v));
        }
    }
}
