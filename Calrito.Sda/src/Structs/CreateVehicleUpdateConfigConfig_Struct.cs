using System;
using System.Runtime.InteropServices;

namespace Calrito.Sda
{
    /// <summary>
    /// Native record of <see cref="CreateVehicleUpdateConfigConfig"/>: base-class fields first, then its own, in declaration
    /// order. The layout is mirrored field by field by the native side.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Unicode)]
    internal struct CreateVehicleUpdateConfigConfig_Struct
    {
        public IntPtr m_UpdateFile;
        public IntPtr m_UpdateFileContent;
        public StructArray_Struct m_VariantIdentResults;
        public StringArray_Struct m_FilteredTargets;
        public IntPtr m_Protocol;

        public CreateVehicleUpdateConfigConfig_Struct(CreateVehicleUpdateConfigConfig managed)
        {
            m_UpdateFile = CFunctions.CopyString(managed.UpdateFile);
            m_UpdateFileContent = CFunctions.CopyString(managed.UpdateFileContent);
            VariantIdentResult_Struct.initObjectArray(ref m_VariantIdentResults, managed.VariantIdentResults);
            m_FilteredTargets = new StringArray_Struct(managed.FilteredTargets);
            m_Protocol = CFunctions.CopyString(managed.Protocol);
        }

        /// <summary>
        /// Copies the record into a new CreateVehicleUpdateConfigConfig; with release set, every native block reachable from
        /// the record is freed afterwards.
        /// </summary>
        public CreateVehicleUpdateConfigConfig getObject(bool release)
        {
            CreateVehicleUpdateConfigConfig result = new CreateVehicleUpdateConfigConfig();
            result.UpdateFile = RecordMarshal.ReadString(m_UpdateFile, release);
            result.UpdateFileContent = RecordMarshal.ReadString(m_UpdateFileContent, release);
            result.VariantIdentResults = VariantIdentResult_Struct.getObjectArray(m_VariantIdentResults, release);
            result.FilteredTargets = RecordMarshal.ReadStrings(ref m_FilteredTargets, release);
            result.Protocol = RecordMarshal.ReadString(m_Protocol, release);
            return result;
        }

        public static CreateVehicleUpdateConfigConfig[] getObjectArray(StructArray_Struct array, bool release)
        {
            return RecordMarshal.ReadArray(array, release, (CreateVehicleUpdateConfigConfig_Struct s) => s.getObject(release));
        }

        public static void initObjectArray(ref StructArray_Struct array, CreateVehicleUpdateConfigConfig[] values)
        {
            RecordMarshal.WriteArray(ref array, values, v => new CreateVehicleUpdateConfigConfig_Struct(v));
        }
    }
}
