using System;
using System.Runtime.InteropServices;

namespace Calrito.Sda
{
    /// <summary>
    /// Native record of <see cref="ParameterInput"/>: base-class fields first, then its own, in declaration
    /// order. The layout is mirrored field by field by the native side.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Unicode)]
    internal struct ParameterInput_Struct
    {
        public StructArray_Struct m_Parameters;
        public IntPtr m_Value;
        public IntPtr m_Name;

        public ParameterInput_Struct(ParameterInput managed)
        {
            ParameterInput_Struct.initObjectArray(ref m_Parameters, managed.Parameters);
            m_Value = CFunctions.CopyString(managed.Value);
            m_Name = CFunctions.CopyString(managed.Name);
        }

        /// <summary>
        /// Copies the record into a new ParameterInput; with release set, every native block reachable from
        /// the record is freed afterwards.
        /// </summary>
        public ParameterInput getObject(bool release)
        {
            ParameterInput result = new ParameterInput();
            result.Parameters = ParameterInput_Struct.getObjectArray(m_Parameters, release);
            result.Value = RecordMarshal.ReadString(m_Value, release);
            result.Name = RecordMarshal.ReadString(m_Name, release);
            return result;
        }

        public static ParameterInput[] getObjectArray(StructArray_Struct array, bool release)
        {
            return RecordMarshal.ReadArray(array, release, (ParameterInput_Struct s) => s.getObject(release));
        }

        public static void initObjectArray(ref StructArray_Struct array, ParameterInput[] values)
        {
            RecordMarshal.WriteArray(ref array, values, v => new ParameterInput_Struct(v));
        }
    }
}
