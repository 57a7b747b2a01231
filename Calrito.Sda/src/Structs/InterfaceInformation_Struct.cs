using System;
using System.Runtime.InteropServices;

namespace Calrito.Sda
{
    /// <summary>
    /// Native record of <see cref="InterfaceInformation"/>: base-class fields first, then its own, in declaration
    /// order. The layout is mirrored field by field by the native side.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Unicode)]
    internal struct InterfaceInformation_Struct
    {
        public IntPtr m_Type;
        public IntPtr m_DefaultCable;
        public StringArray_Struct m_Cables;
        public InterfaceProviderType m_BusSystemInterfaceType;
        public IntPtr m_Version;

        public InterfaceInformation_Struct(InterfaceInformation managed)
        {
            m_Type = CFunctions.CopyString(managed.Type);
            m_DefaultCable = CFunctions.CopyString(managed.DefaultCable);
            m_Cables = new StringArray_Struct(managed.Cables);
            m_BusSystemInterfaceType = managed.BusSystemInterfaceType;
            m_Version = CFunctions.CopyString(managed.Version);
        }

        /// <summary>
        /// Copies the record into a new InterfaceInformation; with release set, every native block reachable from
        /// the record is freed afterwards.
        /// </summary>
        public InterfaceInformation getObject(bool release)
        {
            InterfaceInformation result = new InterfaceInformation();
            result.Type = RecordMarshal.ReadString(m_Type, release);
            result.DefaultCable = RecordMarshal.ReadString(m_DefaultCable, release);
            result.Cables = RecordMarshal.ReadStrings(ref m_Cables, release);
            result.BusSystemInterfaceType = m_BusSystemInterfaceType;
            result.Version = RecordMarshal.ReadString(m_Version, release);
            return result;
        }

        public static InterfaceInformation[] getObjectArray(StructArray_Struct array, bool release)
        {
            return RecordMarshal.ReadArray(array, release, (InterfaceInformation_Struct s) => s.getObject(release));
        }

        public static void initObjectArray(ref StructArray_Struct array, InterfaceInformation[] values)
        {
            RecordMarshal.WriteArray(ref array, values, v => new InterfaceInformation_Struct(v));
        }
    }
}
