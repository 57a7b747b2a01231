using System;
using System.Runtime.InteropServices;

namespace Calrito.Sda
{
    /// <summary>
    /// Native record of <see cref="InterfaceResource"/>: base-class fields first, then its own, in declaration
    /// order. The layout is mirrored field by field by the native side.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Unicode)]
    internal struct InterfaceResource_Struct
    {
        public IntPtr m_Protocol;
        public IntPtr m_Bus;

        public InterfaceResource_Struct(InterfaceResource managed)
        {
            m_Protocol = CFunctions.CopyString(managed.Protocol);
            m_Bus = CFunctions.CopyString(managed.Bus);
        }

        /// <summary>
        /// Copies the record into a new InterfaceResource; with release set, every native block reachable from
        /// the record is freed afterwards.
        /// </summary>
        public InterfaceResource getObject(bool release)
        {
            InterfaceResource result = new InterfaceResource();
            result.Protocol = RecordMarshal.ReadString(m_Protocol, release);
            result.Bus = RecordMarshal.ReadString(m_Bus, release);
            return result;
        }

        public static InterfaceResource[] getObjectArray(StructArray_Struct array, bool release)
        {
            return RecordMarshal.ReadArray(array, release, (InterfaceResource_Struct s) => s.getObject(release));
        }

        public static void initObjectArray(ref StructArray_Struct array, InterfaceResource[] values)
        {
            RecordMarshal.WriteArray(ref array, values, v => new InterfaceResource_Struct(v));
        }
    }
}
