using System;
using System.Runtime.InteropServices;

namespace Calrito.Sda
{
    /// <summary>
    /// Native record of <see cref="InterfaceConfiguration"/>: base-class fields first, then its own, in declaration
    /// order. The layout is mirrored field by field by the native side.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Unicode)]
    internal struct InterfaceConfiguration_Struct
    {
        public StructArray_Struct m_InterfaceProvider;

        public InterfaceConfiguration_Struct(InterfaceConfiguration managed)
        {
            InterfaceProvider_Struct.initObjectArray(ref m_InterfaceProvider, managed.InterfaceProvider);
        }

        /// <summary>
        /// Copies the record into a new InterfaceConfiguration; with release set, every native block reachable from
        /// the record is freed afterwards.
        /// </summary>
        public InterfaceConfiguration getObject(bool release)
        {
            InterfaceConfiguration result = new InterfaceConfiguration();
            result.InterfaceProvider = InterfaceProvider_Struct.getObjectArray(m_InterfaceProvider, release);
            return result;
        }

        public static InterfaceConfiguration[] getObjectArray(StructArray_Struct array, bool release)
        {
            return RecordMarshal.ReadArray(array, release, (InterfaceConfiguration_Struct s) => s.getObject(release));
        }

        public static void initObjectArray(ref StructArray_Struct array, InterfaceConfiguration[] values)
        {
            RecordMarshal.WriteArray(ref array, values, v => new InterfaceConfiguration_Struct(v));
        }
    }
}
