using System;
using System.Runtime.InteropServices;

namespace Calrito.Sda
{
    /// <summary>
    /// Native record of <see cref="FlashSessionConfig"/>: base-class fields first, then its own, in declaration
    /// order. The layout is mirrored field by field by the native side.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Unicode)]
    internal struct FlashSessionConfig_Struct
    {
        public IntPtr m_Name;
        public StructArray_Struct m_DataBlocks;

        public FlashSessionConfig_Struct(FlashSessionConfig managed)
        {
            m_Name = CFunctions.CopyString(managed.Name);
            FlashDataBlockConfig_Struct.initObjectArray(ref m_DataBlocks, managed.DataBlocks);
        }

        /// <summary>
        /// Copies the record into a new FlashSessionConfig; with release set, every native block reachable from
        /// the record is freed afterwards.
        /// </summary>
        public FlashSessionConfig getObject(bool release)
        {
            FlashSessionConfig result = new FlashSessionConfig();
            result.Name = RecordMarshal.ReadString(m_Name, release);
            result.DataBlocks = FlashDataBlockConfig_Struct.getObjectArray(m_DataBlocks, release);
            return result;
        }

        public static FlashSessionConfig[] getObjectArray(StructArray_Struct array, bool release)
        {
            return RecordMarshal.ReadArray(array, release, (FlashSessionConfig_Struct s) => s.getObject(release));
        }

        public static void initObjectArray(ref StructArray_Struct array, FlashSessionConfig[] values)
        {
            RecordMarshal.WriteArray(ref array, values, v => new FlashSessionConfig_Struct(v));
        }
    }
}
