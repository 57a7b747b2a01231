using System;
using System.Runtime.InteropServices;

namespace Calrito.Sda
{
    /// <summary>
    /// Native record of <see cref="FlashSessionsClassInfo"/>: base-class fields first, then its own, in declaration
    /// order. The layout is mirrored field by field by the native side.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Unicode)]
    internal struct FlashSessionsClassInfo_Struct
    {
        public IntPtr m_Name;
        public IntPtr m_DisplayName;
        public IntPtr m_Description;
        public IntPtr m_DisplayNameId;
        public IntPtr m_Error;

        public FlashSessionsClassInfo_Struct(FlashSessionsClassInfo managed)
        {
            m_Name = CFunctions.CopyString(managed.Name);
            m_DisplayName = CFunctions.CopyString(managed.DisplayName);
            m_Description = CFunctions.CopyString(managed.Description);
            m_DisplayNameId = CFunctions.CopyString(managed.DisplayNameId);
            m_Error = managed.Error == null ? IntPtr.Zero : RecordMarshal.ToNative(new SdaError_Struct(managed.Error));
        }

        /// <summary>
        /// Copies the record into a new FlashSessionsClassInfo; with release set, every native block reachable from
        /// the record is freed afterwards.
        /// </summary>
        public FlashSessionsClassInfo getObject(bool release)
        {
            FlashSessionsClassInfo result = new FlashSessionsClassInfo();
            result.Name = RecordMarshal.ReadString(m_Name, release);
            result.DisplayName = RecordMarshal.ReadString(m_DisplayName, release);
            result.Description = RecordMarshal.ReadString(m_Description, release);
            result.DisplayNameId = RecordMarshal.ReadString(m_DisplayNameId, release);
            result.Error = m_Error == IntPtr.Zero ? null : RecordMarshal.FromNative<SdaError_Struct>(m_Error, release).getObject(release);
            return result;
        }

        public static FlashSessionsClassInfo[] getObjectArray(StructArray_Struct array, bool release)
        {
            return RecordMarshal.ReadArray(array, release, (FlashSessionsClassInfo_Struct s) => s.getObject(release));
        }

        public static void initObjectArray(ref StructArray_Struct array, FlashSessionsClassInfo[] values)
        {
            RecordMarshal.WriteArray(ref array, values, v => new FlashSessionsClassInfo_Struct(v));
        }
    }
}
