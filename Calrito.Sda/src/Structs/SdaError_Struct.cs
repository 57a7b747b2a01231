/*
 * Converts an SdaError to and from its native record. The message and source become native
 * strings, the two optional nested errors become pointers to their own records (IntPtr.Zero when
 * absent), and the name-value pairs become a native array. getObject mirrors this and hands
 * release down to each nested getObject, so the whole error tree is freed or kept as one.
 */
using System;
using System.Runtime.InteropServices;

namespace Calrito.Sda
{
    /// <summary>
    /// Native record of <see cref="SdaError"/>: base-class fields first, then its own, in declaration
    /// order. The layout is mirrored field by field by the native side.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Unicode)]
    internal struct SdaError_Struct
    {
        public IntPtr m_Message;
        public IntPtr m_Source;
        public ErrorCode m_Code;
        public uint m_Line;
        public IntPtr m_MVCIServerError;
        public IntPtr m_NegativeResponse;
        public StructArray_Struct m_AdditionalInformation;

        public SdaError_Struct(SdaError managed)
        {
            m_Message = CFunctions.CopyString(managed.Message);
            m_Source = CFunctions.CopyString(managed.Source);
            m_Code = managed.Code;
            m_Line = managed.Line;
            // A null MVCIServerError or NegativeResponse is written as IntPtr.Zero, and getObject
            // relies on that to return null instead of reading a record.
            m_MVCIServerError = managed.MVCIServerError == null ? IntPtr.Zero : RecordMarshal.ToNative(new MvciServerError_Struct(managed.MVCIServerError));
            m_NegativeResponse = managed.NegativeResponse == null ? IntPtr.Zero : RecordMarshal.ToNative(new NegativeResponse_Struct(managed.NegativeResponse));
            NameValue_Struct.initObjectArray(ref m_AdditionalInformation, managed.AdditionalInformation);
        }

        /// <summary>
        /// Copies the record into a new SdaError; with release set, every native block reachable from
        /// the record is freed afterwards.
        /// </summary>
        public SdaError getObject(bool release)
        {
            SdaError result = new SdaError();
            result.Message = RecordMarshal.ReadString(m_Message, release);
            result.Source = RecordMarshal.ReadString(m_Source, release);
            result.Code = m_Code;
            result.Line = m_Line;
            // FromNative returns the nested record as a struct value, and its getObject then reads
            // its own pointers with the same release flag.
            result.MVCIServerError = m_MVCIServerError == IntPtr.Zero ? null : RecordMarshal.FromNative<MvciServerError_Struct>(m_MVCIServerError, release).getObject(release);
            result.NegativeResponse = m_NegativeResponse == IntPtr.Zero ? null : RecordMarshal.FromNative<NegativeResponse_Struct>(m_NegativeResponse, release).getObject(release);
            // An SdaError nested in another record, such as ResponseResult.Error, reaches this
            // method with its parent's release flag.
            result.AdditionalInformation = NameValue_Struct.getObjectArray(m_AdditionalInformation, release);
            return result;
        }

        public static SdaError[] getObjectArray(StructArray_Struct array, bool release)
        {
            return RecordMarshal.ReadArray(array, release, (SdaError_Struct s) => s.getObject(release));
        }

        public static void initObjectArray(ref StructArray_Struct array, SdaError[] values)
        {
            RecordMarshal.WriteArray(ref array, values, v => new SdaError_Struct(v));
        }
    }
}
