/*
 * Converts a ResponseResult to and from its native record. The constructor turns each string, the
 * PDU byte array, the optional error and the parameter list into native pointers or arrays.
 * getObject reads them back in the same field order and hands release to every nested read, so one
 * flag decides whether the whole tree is freed. An absent error travels as IntPtr.Zero and comes
 * back as null.
 */
using System;
using System.Runtime.InteropServices;

namespace Calrito.Sda
{
    /// <summary>
    /// Native record of <see cref="ResponseResult"/>: base-class fields first, then its own, in declaration
    /// order. The layout is mirrored field by field by the native side.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Unicode)]
    internal struct ResponseResult_Struct
    {
        public IntPtr m_Name;
        public IntPtr m_DisplayName;
        public IntPtr m_Description;
        public IntPtr m_DisplayNameId;
        /// <summary>
        /// Marshalled as a 4-byte Win32 BOOL, so it takes four bytes in the record, not one.
        /// </summary>
        [MarshalAs(UnmanagedType.Bool)] public bool m_Acknowledged;
        public IntPtr m_Error;
        public IntPtr m_Pdu;
        /// <summary>
        /// With Pack = 4 the ulong aligns to 4, not 8. In a 32-bit process m_Pdu ends at offset 28,
        /// so m_Timestamp starts at 28 rather than 32, and the native side must match that.
        /// </summary>
        public ulong m_Timestamp;
        public ulong m_HardwareTimestamp;
        public StructArray_Struct m_Parameters;
        public IntPtr m_AccessKey;

        public ResponseResult_Struct(ResponseResult managed)
        {
            m_Name = CFunctions.CopyString(managed.Name);
            m_DisplayName = CFunctions.CopyString(managed.DisplayName);
            m_Description = CFunctions.CopyString(managed.Description);
            m_DisplayNameId = CFunctions.CopyString(managed.DisplayNameId);
            m_Acknowledged = managed.Acknowledged;
            // A null error is written as IntPtr.Zero rather than as an empty record, and that is
            // what getObject tests to restore null.
            m_Error = managed.Error == null ? IntPtr.Zero : RecordMarshal.ToNative(new SdaError_Struct(managed.Error));
            m_Pdu = CFunctions.CopyArray(managed.Pdu);
            m_Timestamp = managed.Timestamp;
            m_HardwareTimestamp = managed.HardwareTimestamp;
            ParameterResult_Struct.initObjectArray(ref m_Parameters, managed.Parameters);
            m_AccessKey = CFunctions.CopyString(managed.AccessKey);
        }

        /// <summary>
        /// Copies the record into a new ResponseResult; with release set, every native block reachable from
        /// the record is freed afterwards.
        /// </summary>
        public ResponseResult getObject(bool release)
        {
            ResponseResult result = new ResponseResult();
            result.Name = RecordMarshal.ReadString(m_Name, release);
            result.DisplayName = RecordMarshal.ReadString(m_DisplayName, release);
            result.Description = RecordMarshal.ReadString(m_Description, release);
            result.DisplayNameId = RecordMarshal.ReadString(m_DisplayNameId, release);
            result.Acknowledged = m_Acknowledged;
            // FromNative returns the nested record as a struct value, and its getObject then reads
            // that copy's own pointer fields with the same release flag.
            result.Error = m_Error == IntPtr.Zero ? null : RecordMarshal.FromNative<SdaError_Struct>(m_Error, release).getObject(release);
            result.Pdu = RecordMarshal.ReadBytes(m_Pdu, release);
            result.Timestamp = m_Timestamp;
            result.HardwareTimestamp = m_HardwareTimestamp;
            result.Parameters = ParameterResult_Struct.getObjectArray(m_Parameters, release);
            result.AccessKey = RecordMarshal.ReadString(m_AccessKey, release);
            return result;
        }

        public static ResponseResult[] getObjectArray(StructArray_Struct array, bool release)
        {
            // Each element's getObject captures release, so the contents of each element follow
            // the same freeing rule as the array.
            return RecordMarshal.ReadArray(array, release, (ResponseResult_Struct s) => s.getObject(release));
        }

        public static void initObjectArray(ref StructArray_Struct array, ResponseResult[] values)
        {
            RecordMarshal.WriteArray(ref array, values, v => new ResponseResult_Struct(v));
        }
    }
}
