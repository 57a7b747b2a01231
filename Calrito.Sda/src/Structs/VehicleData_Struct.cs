using System;
using System.Runtime.InteropServices;

namespace Calrito.Sda
{
    /// <summary>
    /// Native record of <see cref="VehicleData"/>: base-class fields first, then its own, in declaration
    /// order. The layout is mirrored field by field by the native side.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Unicode)]
    internal struct VehicleData_Struct
    {
        public IntPtr m_VIN;
        public IntPtr m_ODO;
        public IntPtr m_VehicleReportNumber;
        public IntPtr m_ModelRange;
        public IntPtr m_ODOEcu;
        public IntPtr m_ODOService;

        public VehicleData_Struct(VehicleData managed)
        {
            m_VIN = CFunctions.CopyString(managed.VIN);
            m_ODO = CFunctions.CopyString(managed.ODO);
            m_VehicleReportNumber = CFunctions.CopyString(managed.VehicleReportNumber);
            m_ModelRange = CFunctions.CopyString(managed.ModelRange);
            m_ODOEcu = CFunctions.CopyString(managed.ODOEcu);
            m_ODOService = CFunctions.CopyString(managed.ODOService);
        }

        /// <summary>
        /// Copies the record into a new VehicleData; with release set, every native block reachable from
        /// the record is freed afterwards.
        /// </summary>
        public VehicleData getObject(bool release)
        {
            VehicleData result = new VehicleData();
            result.VIN = RecordMarshal.ReadString(m_VIN, release);
            result.ODO = RecordMarshal.ReadString(m_ODO, release);
            result.VehicleReportNumber = RecordMarshal.ReadString(m_VehicleReportNumber, release);
            result.ModelRange = RecordMarshal.ReadString(m_ModelRange, release);
            result.ODOEcu = RecordMarshal.ReadString(m_ODOEcu, release);
            result.ODOService = RecordMarshal.ReadString(m_ODOService, release);
            return result;
        }

        public static VehicleData[] getObjectArray(StructArray_Struct array, bool release)
        {
            return RecordMarshal.ReadArray(array, release, (VehicleData_Struct s) => s.getObject(release));
        }

        public static void initObjectArray(ref StructArray_Struct array, VehicleData[] values)
        {
            RecordMarshal.WriteArray(ref array, values, v => new VehicleData_Struct(v));
        }
    }
}
