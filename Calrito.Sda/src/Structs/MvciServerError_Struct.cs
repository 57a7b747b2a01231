using System;
using System.Runtime.InteropServices;

namespace Calrito.Sda
{
    /// <summary>
    /// Native record of <see cref="MvciServerError"/>: base-class fields first, then its own, in declaration
    /// order. The layout is mirrored field by field by the native side.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Unicode)]
    internal struct MvciServerError_Struct
    {
        public uint m_ErrorCode;
        public IntPtr m_ErrorText;
        public uint m_VendorCode;
        public IntPtr m_VendorCodeText;
        public IntPtr m_Source;
        public uint m_Line;

        public MvciServerError_Struct(MvciServerError managed)
        {
            m_ErrorCode = managed.ErrorCode;
            m_ErrorText = CFunctions.CopyString(managed.ErrorText);
            m_VendorCode = managed.VendorCode;
            m_VendorCodeText = CFunctions.CopyString(managed.VendorCodeText);
            m_Source = CFunctions.CopyString(managed.Source);
            m_Line = managed.Line;
        }

        /// <summary>
        /// Copies the record into a new MvciServerError; with release set, every native block reachable from
        /// the record is freed afterwards.
        /// </summary>
        public MvciServerError getObject(bool release)
        {
            MvciServerError result = new MvciServerError();
            result.ErrorCode = m_ErrorCode;
            result.ErrorText = RecordMarshal.ReadString(m_ErrorText, release);
            result.VendorCode = m_VendorCode;
            result.VendorCodeText = RecordMarshal.ReadString(m_VendorCodeText, release);
            result.Source = RecordMarshal.ReadString(m_Source, release);
            result.Line = m_Line;
            return result;
        }

        public static MvciServerError[] getObjectArray(StructArray_Struct array, bool release)
        {
            return RecordMarshal.ReadArray(array, release, (MvciServerError_Struct s) => s.getObject(release));
        }

        public static void initObjectArray(ref StructArray_Struct array, MvciServerError[] values)
        {
            RecordMarshal.WriteArray(ref array, values, v => new MvciServerError_Struct(v));
        }
    }
}
