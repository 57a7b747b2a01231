using System;
using System.Runtime.InteropServices;

namespace Calrito.Sda
{
    /// <summary>
    /// Native record of <see cref="CyclicStartConfig"/>: base-class fields first, then its own, in declaration
    /// order. The layout is mirrored field by field by the native side.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Unicode)]
    internal struct CyclicStartConfig_Struct
    {
        public IntPtr m_Service;
        public IntPtr m_Target;
        public uint m_CycleTime;
        public uint m_CollectCounter;
        public ulong m_Handle;

        public CyclicStartConfig_Struct(CyclicStartConfig managed)
        {
            m_Service = managed.Service == null ? IntPtr.Zero : RecordMarshal.ToNative(new ServiceInput_Struct(managed.Service));
            m_Target = CFunctions.CopyString(managed.Target);
            m_CycleTime = managed.CycleTime;
            m_CollectCounter = managed.CollectCounter;
            m_Handle = managed.Handle;
        }

        /// <summary>
        /// Copies the record into a new CyclicStartConfig; with release set, every native block reachable from
        /// the record is freed afterwards.
        /// </summary>
        public CyclicStartConfig getObject(bool release)
        {
            CyclicStartConfig result = new CyclicStartConfig();
            result.Service = m_Service == IntPtr.Zero ? null : RecordMarshal.FromNative<ServiceInput_Struct>(m_Service, release).getObject(release);
            result.Target = RecordMarshal.ReadString(m_Target, release);
            result.CycleTime = m_CycleTime;
            result.CollectCounter = m_CollectCounter;
            result.Handle = m_Handle;
            return result;
        }

        public static CyclicStartConfig[] getObjectArray(StructArray_Struct array, bool release)
        {
            return RecordMarshal.ReadArray(array, release, (CyclicStartConfig_Struct s) => s.getObject(release));
        }

        public static void initObjectArray(ref StructArray_Struct array, CyclicStartConfig[] values)
        {
            RecordMarshal.WriteArray(ref array, values, v => new CyclicStartConfig_Struct(v));
        }
    }
}
