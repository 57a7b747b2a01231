using System;
using System.Runtime.InteropServices;

namespace Calrito.Sda
{
    /// <summary>
    /// Native record of <see cref="FlashDataBlockConfig"/>: base-class fields first, then its own, in declaration
    /// order. The layout is mirrored field by field by the native side.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Unicode)]
    internal struct FlashDataBlockConfig_Struct
    {
        public IntPtr m_Name;
        public IntPtr m_ActiveFileName;

        public FlashDataBlockConfig_Struct(FlashDataBlockConfig managed)
        {
            m_Name = CFunctions.CopyString(managed.Name);
            m_ActiveFileName = CFunctions.CopyString(managed.ActiveFileName);
        }

        /// <summary>
        /// Copies the record into a new FlashDataBlockConfig; with release set, every native block reachable from
        /// the record is freed afterwards.
        /// </summary>
        public FlashDataBlockConfig getObject(bool release)
        {
            FlashDataBlockConfig result = new FlashDataBlockConfig();
            result.Name = RecordMarshal.ReadString(m_Name, release);
            result.ActiveFileName = RecordMarshal.ReadString(m_ActiveFileName, release);
            return result;
        }

        public static FlashDataBlockConfig[] getObjectArray(StructArray_Struct array, bool release)
        {
            return RecordMarshal.ReadArray(array, release, (FlashDataBlockConfig_Struct s) => s.getObject(release));
        }

        public static void initObjectArray(ref StructArray_Struct array, FlashDataBlockConfig[] values)
        {
            RecordMarshal.WriteArray(ref array, values, v => new FlashDataBlockConfig_Struct(v));
        }
    }
}
