/*
 * Converts a service description between the managed ServiceInfo object and a sequential native
 * record. The constructor copies strings, the nested Responses, Parameters and FunctionalClasses
 * lists and the optional error into native memory, and getObject reads them back into a fresh
 * object. Each nested list is converted element by element by its own record type through
 * RecordMarshal. The pointer fields are what the two directions share: getObject reads, and with
 * release frees, exactly what the constructor or the native side stored.
 */
using System;
using System.Runtime.InteropServices;

namespace Calrito.Sda
{
    /// <summary>
    /// Native record of <see cref="ServiceInfo"/>: base-class fields first, then its own, in declaration
    /// order. The layout is mirrored field by field by the native side.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Unicode)]
    internal struct ServiceInfo_Struct
    {
        /// <summary>
        /// Field order and types fix the native offsets under Sequential layout with Pack = 4, so
        /// reordering, inserting or retyping a field here shifts every later member and has to be
        /// matched on the native side.
        /// </summary>
        public IntPtr m_Name;
        public IntPtr m_DisplayName;
        public IntPtr m_Description;
        public IntPtr m_DisplayNameId;
        /// <summary>
        /// UnmanagedType.Bool marshals this as a 4-byte Win32 BOOL, not a 1-byte value, and the
        /// native mirror has to reserve 4 bytes for it.
        /// </summary>
        [MarshalAs(UnmanagedType.Bool)] public bool m_SupportsPdu;
        public StructArray_Struct m_Responses;
        public StructArray_Struct m_Parameters;
        public IntPtr m_Semantic;
        public StructArray_Struct m_FunctionalClasses;
        public IntPtr m_Error;
        public TransmissionMode m_TransmissionMode;
        public ServiceType m_ServiceType;
        public uint m_ServiceID;
        public uint m_DataID;
        public uint m_DataIDLength;

        public ServiceInfo_Struct(ServiceInfo managed)
        {
            m_Name = CFunctions.CopyString(managed.Name);
            m_DisplayName = CFunctions.CopyString(managed.DisplayName);
            m_Description = CFunctions.CopyString(managed.Description);
            m_DisplayNameId = CFunctions.CopyString(managed.DisplayNameId);
            m_SupportsPdu = managed.SupportsPdu;
            ResponseInfo_Struct.initObjectArray(ref m_Responses, managed.Responses);
            ParameterInfo_Struct.initObjectArray(ref m_Parameters, managed.Parameters);
            m_Semantic = CFunctions.CopyString(managed.Semantic);
            NamedItem_Struct.initObjectArray(ref m_FunctionalClasses, managed.FunctionalClasses);
            // A null Error is stored as IntPtr.Zero instead of a record, and getObject maps
            // IntPtr.Zero back to null, so an absent error survives a round trip.
            m_Error = managed.Error == null ? IntPtr.Zero : RecordMarshal.ToNative(new SdaError_Struct(managed.Error));
            m_TransmissionMode = managed.TransmissionMode;
            m_ServiceType = managed.ServiceType;
            m_ServiceID = managed.ServiceID;
            m_DataID = managed.DataID;
            m_DataIDLength = managed.DataIDLength;
        }

        /// <summary>
        /// Copies the record into a new ServiceInfo; with release set, every native block reachable from
        /// the record is freed afterwards.
        /// </summary>
        public ServiceInfo getObject(bool release)
        {
            ServiceInfo result = new ServiceInfo();
            result.Name = RecordMarshal.ReadString(m_Name, release);
            result.DisplayName = RecordMarshal.ReadString(m_DisplayName, release);
            result.Description = RecordMarshal.ReadString(m_Description, release);
            result.DisplayNameId = RecordMarshal.ReadString(m_DisplayNameId, release);
            result.SupportsPdu = m_SupportsPdu;
            result.Responses = ResponseInfo_Struct.getObjectArray(m_Responses, release);
            result.Parameters = ParameterInfo_Struct.getObjectArray(m_Parameters, release);
            result.Semantic = RecordMarshal.ReadString(m_Semantic, release);
            result.FunctionalClasses = NamedItem_Struct.getObjectArray(m_FunctionalClasses, release);
            // The zero check keeps FromNative from being handed a null pointer; otherwise the
            // error record is read out and its own getObject converts its nested fields with the
            // same release flag.
            result.Error = m_Error == IntPtr.Zero ? null : RecordMarshal.FromNative<SdaError_Struct>(m_Error, release).getObject(release);
            result.TransmissionMode = m_TransmissionMode;
            result.ServiceType = m_ServiceType;
            result.ServiceID = m_ServiceID;
            result.DataID = m_DataID;
            result.DataIDLength = m_DataIDLength;
            return result;
        }

        public static ServiceInfo[] getObjectArray(StructArray_Struct array, bool release)
        {
            // release reaches ReadArray and, through the lambda, each element's getObject, so
            // every element's nested blocks follow the same flag as the array.
            return RecordMarshal.ReadArray(array, release, (ServiceInfo_Struct s) => s.getObject(release));
        }

        public static void initObjectArray(ref StructArray_Struct array, ServiceInfo[] values)
        {
            RecordMarshal.WriteArray(ref array, values, v => new ServiceInfo_Struct(v));
        }
    }
}
