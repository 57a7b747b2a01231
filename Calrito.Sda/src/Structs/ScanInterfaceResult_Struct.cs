using System;
using System.Runtime.InteropServices;

namespace Calrito.Sda
{
    /// <summary>
    /// Native record of <see cref="ScanInterfaceResult"/>: base-class fields first, then its own, in declaration
    /// order. The layout is mirrored field by field by the native side.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Unicode)]
    internal struct ScanInterfaceResult_Struct
    {
        public IntPtr m_Module;
        public IntPtr m_Error;

        public ScanInterfaceResult_Struct(ScanInterfaceResult managed)
        {
            m_Module = managed.Module == null ? IntPtr.Zero : RecordMarshal.ToNative(new Module_Struct(managed.Module));
            m_Error = managed.Error == null ? IntPtr.Zero : RecordMarshal.ToNative(new SdaError_Struct(managed.Error));
        }

        /// <summary>
        /// Copies the record into a new ScanInterfaceResult; with release set, every native block reachable from
        /// the record is freed afterwards.
        /// </summary>
        public ScanInterfaceResult getObject(bool release)
        {
            ScanInterfaceResult result = new ScanInterfaceResult();
            result.Module = m_Module == IntPtr.Zero ? null : RecordMarshal.FromNative<Module_Struct>(m_Module, release).getObject(release);
            result.Error = m_Error == IntPtr.Zero ? null : RecordMarshal.FromNative<SdaError_Struct>(m_Error, release).getObject(release);
            return result;
        }

        public static ScanInterfaceResult[] getObjectArray(StructArray_Struct array, bool release)
        {
            return RecordMarshal.ReadArray(array, release, (ScanInterfaceResult_Struct s) => s.getObject(release));
        }

        public static void initObjectArray(ref StructArray_Struct array, ScanInterfaceResult[] values)
        {
            RecordMarshal.WriteArray(ref array, values, v => new ScanInterfaceResult_Struct(v));
        }
    }
}
