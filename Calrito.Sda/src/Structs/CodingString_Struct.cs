using System;
using System.Runtime.InteropServices;

namespace Calrito.Sda
{
    /// <summary>
    /// Native record of <see cref="CodingString"/>: base-class fields first, then its own, in declaration
    /// order. The layout is mirrored field by field by the native side.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Unicode)]
    internal struct CodingString_Struct
    {
        public StructArray_Struct m_SymbolicValues;
        public uint m_ServiceId;
        public uint m_RecordDataIdentifier;
        public IntPtr m_Error;
        public IntPtr m_Name;
        public IntPtr m_Value;
        public IntPtr m_SegmentNumber;

        public CodingString_Struct(CodingString managed)
        {
            ParameterResult_Struct.initObjectArray(ref m_SymbolicValues, managed.SymbolicValues);
            m_ServiceId = managed.ServiceId;
            m_RecordDataIdentifier = managed.RecordDataIdentifier;
            m_Error = managed.Error == null ? IntPtr.Zero : RecordMarshal.ToNative(new SdaError_Struct(managed.Error));
            m_Name = CFunctions.CopyString(managed.Name);
            m_Value = CFunctions.CopyString(managed.Value);
            m_SegmentNumber = CFunctions.CopyString(managed.SegmentNumber);
        }

        /// <summary>
        /// Copies the record into a new CodingString; with release set, every native block reachable from
        /// the record is freed afterwards.
        /// </summary>
        public CodingString getObject(bool release)
        {
            CodingString result = new CodingString();
            result.SymbolicValues = ParameterResult_Struct.getObjectArray(m_SymbolicValues, release);
            result.ServiceId = m_ServiceId;
            result.RecordDataIdentifier = m_RecordDataIdentifier;
            result.Error = m_Error == IntPtr.Zero ? null : RecordMarshal.FromNative<SdaError_Struct>(m_Error, release).getObject(release);
            result.Name = RecordMarshal.ReadString(m_Name, release);
            result.Value = RecordMarshal.ReadString(m_Value, release);
            result.SegmentNumber = RecordMarshal.ReadString(m_SegmentNumber, release);
            return result;
        }

        public static CodingString[] getObjectArray(StructArray_Struct array, bool release)
        {
            return RecordMarshal.ReadArray(array, release, (CodingString_Struct s) => s.getObject(release));
        }

        public static void initObjectArray(ref StructArray_Struct array, CodingString[] values)
        {
            RecordMarshal.WriteArray(ref array, values, v => new CodingString_Struct(v));
        }
    }
}
