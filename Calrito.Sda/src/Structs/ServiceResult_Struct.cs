/*
 * Converts the outcome of a service call between the managed ServiceResult object and a sequential
 * native record. The constructor copies the texts, the response list, the optional error and the
 * optional request into native memory, and getObject rebuilds a new ServiceResult from those
 * pointers. Both optional members use IntPtr.Zero for null in both directions. The array helpers
 * apply this per-record conversion to each element of a StructArray_Struct.
 */
using System;
using System.Runtime.InteropServices;

namespace Calrito.Sda
{
    /// <summary>
    /// Native record of <see cref="ServiceResult"/>: base-class fields first, then its own, in declaration
    /// order. The layout is mirrored field by field by the native side.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Unicode)]
    internal struct ServiceResult_Struct
    {
        public IntPtr m_Name;
        public IntPtr m_DisplayName;
        public IntPtr m_Description;
        public IntPtr m_DisplayNameId;
        public StructArray_Struct m_Responses;
        /// <summary>
        /// The enum is stored inline, so its width is that of its underlying type; changing that
        /// type moves the offsets of every field after it.
        /// </summary>
        public ExecutionState m_ExecutionState;
        public IntPtr m_Error;
        public IntPtr m_Request;
        public AdditionalServiceTag m_AdditionalServiceTag;
        public IntPtr m_Target;

        public ServiceResult_Struct(ServiceResult managed)
        {
            m_Name = CFunctions.CopyString(managed.Name);
            m_DisplayName = CFunctions.CopyString(managed.DisplayName);
            m_Description = CFunctions.CopyString(managed.Description);
            m_DisplayNameId = CFunctions.CopyString(managed.DisplayNameId);
            ResponseResult_Struct.initObjectArray(ref m_Responses, managed.Responses);
            m_ExecutionState = managed.ExecutionState;
            m_Error = managed.Error == null ? IntPtr.Zero : RecordMarshal.ToNative(new SdaError_Struct(managed.Error));
            // Error and Request are separate optional records: each becomes IntPtr.Zero when null,
            // or a pointer to its own native record otherwise, and the two are independent of each
            // other.
            m_Request = managed.Request == null ? IntPtr.Zero : RecordMarshal.ToNative(new RequestResult_Struct(managed.Request));
            m_AdditionalServiceTag = managed.AdditionalServiceTag;
            m_Target = CFunctions.CopyString(managed.Target);
        }

        /// <summary>
        /// Copies the record into a new ServiceResult; with release set, every native block reachable from
        /// the record is freed afterwards.
        /// </summary>
        public ServiceResult getObject(bool release)
        {
            ServiceResult result = new ServiceResult();
            result.Name = RecordMarshal.ReadString(m_Name, release);
            result.DisplayName = RecordMarshal.ReadString(m_DisplayName, release);
            result.Description = RecordMarshal.ReadString(m_Description, release);
            result.DisplayNameId = RecordMarshal.ReadString(m_DisplayNameId, release);
            result.Responses = ResponseResult_Struct.getObjectArray(m_Responses, release);
            result.ExecutionState = m_ExecutionState;
            result.Error = m_Error == IntPtr.Zero ? null : RecordMarshal.FromNative<SdaError_Struct>(m_Error, release).getObject(release);
            // Mirrors the constructor. A zero pointer yields a null Request. Otherwise the
            // RequestResult record is read and converted with the same release flag, so its nested
            // blocks are handled by that record type.
            result.Request = m_Request == IntPtr.Zero ? null : RecordMarshal.FromNative<RequestResult_Struct>(m_Request, release).getObject(release);
            result.AdditionalServiceTag = m_AdditionalServiceTag;
            result.Target = RecordMarshal.ReadString(m_Target, release);
            return result;
        }

        public static ServiceResult[] getObjectArray(StructArray_Struct array, bool release)
        {
            // The lambda passes release on to each element, so the whole array and every element's
            // nested data are treated alike.
            return RecordMarshal.ReadArray(array, release, (ServiceResult_Struct s) => s.getObject(release));
        }

        public static void initObjectArray(ref StructArray_Struct array, ServiceResult[] values)
        {
            RecordMarshal.WriteArray(ref array, values, v => new ServiceResult_Struct(v));
        }
    }
}
