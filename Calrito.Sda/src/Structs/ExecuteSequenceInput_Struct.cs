using System;
using System.Runtime.InteropServices;

namespace Calrito.Sda
{
    /// <summary>
    /// Native record of <see cref="ExecuteSequenceInput"/>: base-class fields first, then its own, in declaration
    /// order. The layout is mirrored field by field by the native side.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Unicode)]
    internal struct ExecuteSequenceInput_Struct
    {
        public IntPtr m_target;
        public StructArray_Struct m_services;

        public ExecuteSequenceInput_Struct(ExecuteSequenceInput managed)
        {
            m_target = CFunctions.CopyString(managed.target);
            ServiceInput_Struct.initObjectArray(ref m_services, managed.services);
        }

        /// <summary>
        /// Copies the record into a new ExecuteSequenceInput; with release set, every native block reachable from
        /// the record is freed afterwards.
        /// </summary>
        public ExecuteSequenceInput getObject(bool release)
        {
            ExecuteSequenceInput result = new ExecuteSequenceInput();
            result.target = RecordMarshal.ReadString(m_target, release);
            result.services = ServiceInput_Struct.getObjectArray(m_services, release);
            return result;
        }

        public static ExecuteSequenceInput[] getObjectArray(StructArray_Struct array, bool release)
        {
            return RecordMarshal.ReadArray(array, release, (ExecuteSequenceInput_Struct s) => s.getObject(release));
        }

        public static void initObjectArray(ref StructArray_Struct array, ExecuteSequenceInput[] values)
        {
            RecordMarshal.WriteArray(ref array, values, v => new ExecuteSequenceInput_Struct(v));
        }
    }
}
