using System;
using System.Runtime.InteropServices;

namespace Calrito.Sda
{
    /// <summary>
    /// Native record of <see cref="SdaEvent"/>: base-class fields first, then its own, in declaration
    /// order. The layout is mirrored field by field by the native side.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Unicode)]
    internal struct SdaEvent_Struct
    {
        public EventType m_Type;
        public TargetState m_TargetState;
        public IntPtr m_Error;
        public IntPtr m_Value;
        public IntPtr m_Variant;
        public IntPtr m_Role;

        public SdaEvent_Struct(SdaEvent managed)
        {
            m_Type = managed.Type;
            m_TargetState = managed.TargetState;
            m_Error = managed.Error == null ? IntPtr.Zero : RecordMarshal.ToNative(new SdaError_Struct(managed.Error));
            m_Value = CFunctions.CopyString(managed.Value);
            m_Variant = CFunctions.CopyString(managed.Variant);
            m_Role = CFunctions.CopyString(managed.Role);
        }

        /// <summary>
        /// Copies the record into a new SdaEvent; with release set, every native block reachable from
        /// the record is freed afterwards.
        /// </summary>
        public SdaEvent getObject(bool release)
        {
            SdaEvent result = new SdaEvent();
            result.Type = m_Type;
            result.TargetState = m_TargetState;
            result.Error = m_Error == IntPtr.Zero ? null : RecordMarshal.FromNative<SdaError_Struct>(m_Error, release).getObject(release);
            result.Value = RecordMarshal.ReadString(m_Value, release);
            result.Variant = RecordMarshal.ReadString(m_Variant, release);
            result.Role = RecordMarshal.ReadString(m_Role, release);
            return result;
        }

        public static SdaEvent[] getObjectArray(StructArray_Struct array, bool release)
        {
            return RecordMarshal.ReadArray(array, release, (SdaEvent_Struct s) => s.getObject(release));
        }

        public static void initObjectArray(ref StructArray_Struct array, SdaEvent[] values)
        {
            RecordMarshal.WriteArray(ref array, values, v => new SdaEvent_Struct(v));
        }
    }
}
