/*
 * Converts a parameter result between the managed ParameterResult and its sequential native
 * record. The constructor allocates native copies of strings, the raw byte array, an optional
 * error record and any child results, while getObject rebuilds the managed object field by field
 * in the same order. Child results nest recursively through m_Parameters, and the static pair
 * applies the conversion across a StructArray_Struct.
 */
using System;
using System.Runtime.InteropServices;

namespace Calrito.Sda
{
    /// <summary>
    /// Native record of <see cref="ParameterResult"/>: base-class fields first, then its own, in declaration
    /// order. The layout is mirrored field by field by the native side.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Unicode)]
    internal struct ParameterResult_Struct
    {
        /// <summary>
        /// Field order and types must match the native record exactly; any change here shifts the
        /// offsets of every field after it.
        /// </summary>
        public IntPtr m_Name;
        public IntPtr m_DisplayName;
        public IntPtr m_Description;
        public IntPtr m_DisplayNameId;
        public IntPtr m_Value;
        public IntPtr m_Unit;
        public DataType m_Type;
        /// <summary>
        /// Child results are stored inline as a StructArray_Struct of ParameterResult_Struct
        /// records, so a result can carry nested results to any depth.
        /// </summary>
        public StructArray_Struct m_Parameters;
        public IntPtr m_Semantic;
        public IntPtr m_Error;
        public IntPtr m_CodedValue;
        public DataType m_CodedType;
        /// <summary>
        /// Raw bytes are copied into a separate native block by CopyArray and read back by
        /// ReadBytes, unlike the coded and display values, which travel as strings.
        /// </summary>
        public IntPtr m_RawValue;
        /// <summary>
        /// ParamRangeInfo is held by value inside the record, so it is copied directly in both
        /// directions with no allocation or release step here.
        /// </summary>
        public ParamRangeInfo m_RangeInfo;
        public byte m_Radix;
        public int m_McdType;

        public ParameterResult_Struct(ParameterResult managed)
        {
            m_Name = CFunctions.CopyString(managed.Name);
            m_DisplayName = CFunctions.CopyString(managed.DisplayName);
            m_Description = CFunctions.CopyString(managed.Description);
            m_DisplayNameId = CFunctions.CopyString(managed.DisplayNameId);
            m_Value = CFunctions.CopyString(managed.Value);
            m_Unit = CFunctions.CopyString(managed.Unit);
            m_Type = managed.Type;
            ParameterResult_Struct.initObjectArray(ref m_Parameters, managed.Parameters);
            m_Semantic = CFunctions.CopyString(managed.Semantic);
            // A null Error becomes IntPtr.Zero, and getObject maps IntPtr.Zero back to null
            // without calling FromNative.
            m_Error = managed.Error == null ? IntPtr.Zero : RecordMarshal.ToNative(new SdaError_Struct(managed.Error));
            m_CodedValue = CFunctions.CopyString(managed.CodedValue);
            m_CodedType = managed.CodedType;
            m_RawValue = CFunctions.CopyArray(managed.RawValue);
            m_RangeInfo = managed.RangeInfo;
            m_Radix = managed.Radix;
            m_McdType = managed.McdType;
        }

        /// <summary>
        /// Copies the record into a new ParameterResult; with release set, every native block reachable from
        /// the record is freed afterwards.
        /// </summary>
        public ParameterResult getObject(bool release)
        {
            // With release set, the record's pointers are freed as they are read, so a given
            // record should be converted with release set only once.
            ParameterResult result = new ParameterResult();
            result.Name = RecordMarshal.ReadString(m_Name, release);
            result.DisplayName = RecordMarshal.ReadString(m_DisplayName, release);
            result.Description = RecordMarshal.ReadString(m_Description, release);
            result.DisplayNameId = RecordMarshal.ReadString(m_DisplayNameId, release);
            result.Value = RecordMarshal.ReadString(m_Value, release);
            result.Unit = RecordMarshal.ReadString(m_Unit, release);
            result.Type = m_Type;
            // Recurses through the children with the same release flag, so freeing reaches the
            // whole tree of nested results.
            result.Parameters = ParameterResult_Struct.getObjectArray(m_Parameters, release);
            result.Semantic = RecordMarshal.ReadString(m_Semantic, release);
            result.Error = m_Error == IntPtr.Zero ? null : RecordMarshal.FromNative<SdaError_Struct>(m_Error, release).getObject(release);
            result.CodedValue = RecordMarshal.ReadString(m_CodedValue, release);
            result.CodedType = m_CodedType;
            result.RawValue = RecordMarshal.ReadBytes(m_RawValue, release);
            result.RangeInfo = m_RangeInfo;
            result.Radix = m_Radix;
            result.McdType = m_McdType;
            return result;
        }

        public static ParameterResult[] getObjectArray(StructArray_Struct array, bool release)
        {
            // The lambda passes the outer release flag to each element's getObject, so all
            // elements are freed or kept alike.
            return RecordMarshal.ReadArray(array, release, (ParameterResult_Struct s) => s.getObject(release));
        }

        public static void initObjectArray(ref StructArray_Struct array, ParameterResult[] values)
        {
            RecordMarshal.WriteArray(ref array, values, v => new ParameterResult_Struct(v));
        }
    }
}
