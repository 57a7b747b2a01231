using System;
using System.Runtime.InteropServices;

namespace Calrito.Sda
{
    /// <summary>
    /// Native record of <see cref="RegistrationResult"/>: base-class fields first, then its own, in declaration
    /// order. The layout is mirrored field by field by the native side.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Unicode)]
    internal struct RegistrationResult_Struct
    {
        public IntPtr m_Error;
        public ulong m_Handle;
        public uint m_CycleTime;
        public IntPtr m_Path;
        public IntPtr m_Target;

        public RegistrationResult_Struct(RegistrationResult managed)
        {
            m_Error = managed.Error == null ? IntPtr.Zero : RecordMarshal.ToNative(new SdaError_Struct(managed.Error));
            m_Handle = managed.Handle;
            m_CycleTime = managed.CycleTime;
            m_Path = CFunctions.CopyString(managed.Path);
            m_Target = CFunctions.CopyString(managed.Target);
        }

        /// <summary>
        /// Copies the record into a new RegistrationResult; with release set, every native block reachable from
        /// the record is freed afterwards.
        /// </summary>
        public RegistrationResult getObject(bool release)
        {
            RegistrationResult result = new RegistrationResult();
            result.Error = m_Error == IntPtr.Zero ? null : RecordMarshal.FromNative<SdaError_Struct>(m_Error, release).getObject(release);
            result.Handle = m_Handle;
            result.CycleTime = m_CycleTime;
            result.Path = RecordMarshal.ReadString(m_Path, release);
            result.Target = RecordMarshal.ReadString(m_Target, release);
            return result;
        }

        public static RegistrationResult[] getObjectArray(StructArray_Struct array, bool release)
        {
            return RecordMarshal.ReadArray(array, release, (RegistrationResult_Struct s) => s.getObject(release));
        }

        public static void initObjectArray(ref StructArray_Struct array, RegistrationResult[] values)
        {
            RecordMarshal.WriteArray(ref array, values, v => new RegistrationResult_Struct(v));
        }
    }
}
