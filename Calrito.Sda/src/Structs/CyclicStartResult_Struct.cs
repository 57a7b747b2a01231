using System;
using System.Runtime.InteropServices;

namespace Calrito.Sda
{
    /// <summary>
    /// Native record of <see cref="CyclicStartResult"/>: base-class fields first, then its own, in declaration
    /// order. The layout is mirrored field by field by the native side.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Unicode)]
    internal struct CyclicStartResult_Struct
    {
        public IntPtr m_Error;
        public IntPtr m_Target;
        public ulong m_Handle;
        public uint m_CycleTime;
        public IntPtr m_Service;
        public uint m_CollectCounter;

        public CyclicStartResult_Struct(CyclicStartResult managed)
        {
            m_Error = managed.Error == null ? IntPtr.Zero : RecordMarshal.ToNative(new SdaError_Struct(managed.Error));
            m_Target = CFunctions.CopyString(managed.Target);
            m_Handle = managed.Handle;
            m_CycleTime = managed.CycleTime;
            m_Service = managed.Service == null ? IntPtr.Zero : RecordMarshal.ToNative(new ServiceInput_Struct(managed.Service));
            m_CollectCounter = managed.CollectCounter;
        }

        /// <summary>
        /// Copies the record into a new CyclicStartResult; with release set, every native block reachable from
        /// the record is freed afterwards.
        /// </summary>
        public CyclicStartResult getObject(bool release)
        {
            CyclicStartResult result = new CyclicStartResult();
            result.Error = m_Error == IntPtr.Zero ? null : RecordMarshal.FromNative<SdaError_Struct>(m_Error, release).getObject(release);
            result.Target = RecordMarshal.ReadString(m_Target, release);
            result.Handle = m_Handle;
            result.CycleTime = m_CycleTime;
            result.Service = m_Service == IntPtr.Zero ? null : RecordMarshal.FromNative<ServiceInput_Struct>(m_Service, release).getObject(release);
            result.CollectCounter = m_CollectCounter;
            return result;
        }

        public static CyclicStartResult[] getObjectArray(StructArray_Struct array, bool release)
        {
            return RecordMarshal.ReadArray(array, release, (CyclicStartResult_Struct s) => s.getObject(release));
        }

        public static void initObjectArray(ref StructArray_Struct array, CyclicStartResult[] values)
        {
            RecordMarshal.WriteArray(ref array, values, v => new CyclicStartResult_Struct(v));
        }
    }
}
