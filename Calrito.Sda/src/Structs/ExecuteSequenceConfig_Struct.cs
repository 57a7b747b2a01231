using System;
using System.Runtime.InteropServices;

namespace Calrito.Sda
{
    /// <summary>
    /// Native record of <see cref="ExecuteSequenceConfig"/>: base-class fields first, then its own, in declaration
    /// order. The layout is mirrored field by field by the native side.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Unicode)]
    internal struct ExecuteSequenceConfig_Struct
    {
        public StructArray_Struct m_inputs;
        public uint m_CycleTime;
        [MarshalAs(UnmanagedType.Bool)] public bool m_IsCyclic;

        public ExecuteSequenceConfig_Struct(ExecuteSequenceConfig managed)
        {
            ExecuteSequenceInput_Struct.initObjectArray(ref m_inputs, managed.inputs);
            m_CycleTime = managed.CycleTime;
            m_IsCyclic = managed.IsCyclic;
        }

        /// <summary>
        /// Copies the record into a new ExecuteSequenceConfig; with release set, every native block reachable from
        /// the record is freed afterwards.
        /// </summary>
        public ExecuteSequenceConfig getObject(bool release)
        {
            ExecuteSequenceConfig result = new ExecuteSequenceConfig();
            result.inputs = ExecuteSequenceInput_Struct.getObjectArray(m_inputs, release);
            result.CycleTime = m_CycleTime;
            result.IsCyclic = m_IsCyclic;
            return result;
        }

        public static ExecuteSequenceConfig[] getObjectArray(StructArray_Struct array, bool release)
        {
            return RecordMarshal.ReadArray(array, release, (ExecuteSequenceConfig_Struct s) => s.getObject(release));
        }

        public static void initObjectArray(ref StructArray_Struct array, ExecuteSequenceConfig[] values)
        {
            RecordMarshal.WriteArray(ref array, values, v => new ExecuteSequenceConfig_Struct(v));
        }
    }
}
