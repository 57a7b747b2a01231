using System;
using System.Runtime.InteropServices;

namespace Calrito.Sda
{
    /// <summary>
    /// Native record of <see cref="ServiceInput"/>: base-class fields first, then its own, in declaration
    /// order. The layout is mirrored field by field by the native side.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Unicode)]
    internal struct ServiceInput_Struct
    {
        public StructArray_Struct m_Parameters;
        public IntPtr m_Name;
        public IntPtr m_Variant;
        public IntPtr m_Pdu;
        public ulong m_OtxWndHandle;
        [MarshalAs(UnmanagedType.Bool)] public bool m_Offline;

        public ServiceInput_Struct(ServiceInput managed)
        {
            ParameterInput_Struct.initObjectArray(ref m_Parameters, managed.Parameters);
            m_Name = CFunctions.CopyString(managed.Name);
            m_Variant = CFunctions.CopyString(managed.Variant);
            m_Pdu = CFunctions.CopyArray(managed.Pdu);
            m_OtxWndHandle = managed.OtxWndHandle;
            m_Offline = managed.Offline;
        }

        /// <summary>
        /// Copies the record into a new ServiceInput; with release set, every native block reachable from
        /// the record is freed afterwards.
        /// </summary>
        public ServiceInput getObject(bool release)
        {
            ServiceInput result = new ServiceInput();
            result.Parameters = ParameterInput_Struct.getObjectArray(m_Parameters, release);
            result.Name = RecordMarshal.ReadString(m_Name, release);
            result.Variant = RecordMarshal.ReadString(m_Variant, release);
            result.Pdu = RecordMarshal.ReadBytes(m_Pdu, release);
            result.OtxWndHandle = m_OtxWndHandle;
            result.Offline = m_Offline;
            return result;
        }

        public static ServiceInput[] getObjectArray(StructArray_Struct array, bool release)
        {
            return RecordMarshal.ReadArray(array, release, (ServiceInput_Struct s) => s.getObject(release));
        }

        public static void initObjectArray(ref StructArray_Struct array, ServiceInput[] values)
        {
            RecordMarshal.WriteArray(ref array, values, v => new ServiceInput_Struct(v));
        }
    }
}
