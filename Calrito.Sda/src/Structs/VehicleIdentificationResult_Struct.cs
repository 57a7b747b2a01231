using System;
using System.Runtime.InteropServices;

namespace Calrito.Sda
{
    /// <summary>
    /// Native record of <see cref="VehicleIdentificationResult"/>: base-class fields first, then its own, in declaration
    /// order. The layout is mirrored field by field by the native side.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Unicode)]
    internal struct VehicleIdentificationResult_Struct
    {
        public IntPtr m_Vin;
        public IntPtr m_EntityId;
        public IntPtr m_GroupId;

        public VehicleIdentificationResult_Struct(VehicleIdentificationResult managed)
        {
            m_Vin = CFunctions.CopyString(managed.Vin);
            m_EntityId = CFunctions.CopyString(managed.EntityId);
            m_GroupId = CFunctions.CopyString(managed.GroupId);
        }

        /// <summary>
        /// Copies the record into a new VehicleIdentificationResult; with release set, every native block reachable from
        /// the record is freed afterwards.
        /// </summary>
        public VehicleIdentificationResult getObject(bool release)
        {
            VehicleIdentificationResult result = new VehicleIdentificationResult();
            result.Vin = RecordMarshal.ReadString(m_Vin, release);
            result.EntityId = RecordMarshal.ReadString(m_EntityId, release);
            result.GroupId = RecordMarshal.ReadString(m_GroupId, release);
            return result;
        }

        public static VehicleIdentificationResult[] getObjectArray(StructArray_Struct array, bool release)
        {
            return RecordMarshal.ReadArray(array, release, (VehicleIdentificationResult_Struct s) => s.getObject(release));
        }

        public static void initObjectArray(ref StructArray_Struct array, VehicleIdentificationResult[] values)
        {
            RecordMarshal.WriteArray(ref array, values, v => new VehicleIdentificationResult_Struct(v));
        }
    }
}
