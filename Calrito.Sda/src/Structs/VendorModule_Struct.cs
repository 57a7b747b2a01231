using System;
using System.Runtime.InteropServices;

namespace Calrito.Sda
{
    /// <summary>
    /// Native record of <see cref="VendorModule"/>: base-class fields first, then its own, in declaration
    /// order. The layout is mirrored field by field by the native side.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Unicode)]
    internal struct VendorModule_Struct
    {
        public IntPtr m_Type;
        public IntPtr m_SerialNumber;
        public IntPtr m_VendorName;

        public VendorModule_Struct(VendorModule managed)
        {
            m_Type = CFunctions.CopyString(managed.Type);
            m_SerialNumber = CFunctions.CopyString(managed.SerialNumber);
            m_VendorName = CFunctions.CopyString(managed.VendorName);
        }

        /// <summary>
        /// Copies the record into a new VendorModule; with release set, every native block reachable from
        /// the record is freed afterwards.
        /// </summary>
        public VendorModule getObject(bool release)
        {
            VendorModule result = new VendorModule();
            result.Type = RecordMarshal.ReadString(m_Type, release);
            result.SerialNumber = RecordMarshal.ReadString(m_SerialNumber, release);
            result.VendorName = RecordMarshal.ReadString(m_VendorName, release);
            return result;
        }

        public static VendorModule[] getObjectArray(StructArray_Struct array, bool release)
        {
            return RecordMarshal.ReadArray(array, release, (VendorModule_Struct s) => s.getObject(release));
        }

        public static void initObjectArray(ref StructArray_Struct array, VendorModule[] values)
        {
            RecordMarshal.WriteArray(ref array, values, v => new VendorModule_Struct(v));
        }
    }
}
