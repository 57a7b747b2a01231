/*
 * Converts a VehicleReportConfig to and from a sequential native record. The constructor allocates
 * native copies of the strings, builds the nested UploadReportConfiguration and ProjectDetails
 * records and writes them out through ToNative, and fills the embedded FlashSessionInfos array.
 * getObject reads the same fields back into a new managed object, passing one release flag down to
 * every string, nested record and array. The static helpers convert whole arrays by handing
 * RecordMarshal the per-element conversion. Field order and types must match the native record
 * exactly.
 */
using System;
using System.Runtime.InteropServices;

namespace Calrito.Sda
{
    /// <summary>
    /// Native record of <see cref="VehicleReportConfig"/>: base-class fields first, then its own, in declaration
    /// order. The layout is mirrored field by field by the native side.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Unicode)]
    internal struct VehicleReportConfig_Struct
    {
        /// <summary>
        /// Inserting, removing or reordering a field shifts the offset of every field after it, so
        /// the native side would read the wrong data.
        /// </summary>
        public IntPtr m_ModelRange;
        public IntPtr m_VehicleReportNumber;
        public VehicleReportType m_ReportType;
        public IntPtr m_Comment;
        /// <summary>
        /// UnmanagedType.Bool marshals the value as a 4-byte integer with nonzero meaning true, so
        /// the native record needs a 4-byte field here, not a 1-byte bool.
        /// </summary>
        [MarshalAs(UnmanagedType.Bool)] public bool m_Upload;
        public IntPtr m_ToolName;
        public IntPtr m_ToolVersion;
        public IntPtr m_CustomReportType;
        /// <summary>
        /// Pointer to a separately allocated UploadReportConfiguration_Struct, or zero when there
        /// is none; the record is not embedded here.
        /// </summary>
        public IntPtr m_UploadConfiguration;
        public IntPtr m_ProjectDetails;
        public IntPtr m_ToolUser;
        /// <summary>
        /// Embedded by value, unlike the two pointer fields above, so its size counts toward this
        /// record's layout.
        /// </summary>
        public StructArray_Struct m_FlashSessionInfos;
        [MarshalAs(UnmanagedType.Bool)] public bool m_ReturnContent;
        public IntPtr m_CustomID;
        public IntPtr m_FileName;

        public VehicleReportConfig_Struct(VehicleReportConfig managed)
        {
            m_ModelRange = CFunctions.CopyString(managed.ModelRange);
            m_VehicleReportNumber = CFunctions.CopyString(managed.VehicleReportNumber);
            m_ReportType = managed.ReportType;
            m_Comment = CFunctions.CopyString(managed.Comment);
            m_Upload = managed.Upload;
            m_ToolName = CFunctions.CopyString(managed.ToolName);
            m_ToolVersion = CFunctions.CopyString(managed.ToolVersion);
            m_CustomReportType = CFunctions.CopyString(managed.CustomReportType);
            // A null managed value maps to IntPtr.Zero; otherwise the nested constructor copies
            // its six strings and ToNative places that record in its own block.
            m_UploadConfiguration = managed.UploadConfiguration == null ? IntPtr.Zero : RecordMarshal.ToNative(new UploadReportConfiguration_Struct(managed.UploadConfiguration));
            m_ProjectDetails = managed.ProjectDetails == null ? IntPtr.Zero : RecordMarshal.ToNative(new ProjectDetails_Struct(managed.ProjectDetails));
            m_ToolUser = CFunctions.CopyString(managed.ToolUser);
            // The array header is written straight into this field through ref, and each element
            // is built by the FlashSessionInfo_Struct constructor.
            FlashSessionInfo_Struct.initObjectArray(ref m_FlashSessionInfos, managed.FlashSessionInfos);
            m_ReturnContent = managed.ReturnContent;
            m_CustomID = CFunctions.CopyString(managed.CustomID);
            m_FileName = CFunctions.CopyString(managed.FileName);
        }

        /// <summary>
        /// Copies the record into a new VehicleReportConfig; with release set, every native block reachable from
        /// the record is freed afterwards.
        /// </summary>
        public VehicleReportConfig getObject(bool release)
        {
            VehicleReportConfig result = new VehicleReportConfig();
            result.ModelRange = RecordMarshal.ReadString(m_ModelRange, release);
            result.VehicleReportNumber = RecordMarshal.ReadString(m_VehicleReportNumber, release);
            result.ReportType = m_ReportType;
            result.Comment = RecordMarshal.ReadString(m_Comment, release);
            result.Upload = m_Upload;
            result.ToolName = RecordMarshal.ReadString(m_ToolName, release);
            result.ToolVersion = RecordMarshal.ReadString(m_ToolVersion, release);
            result.CustomReportType = RecordMarshal.ReadString(m_CustomReportType, release);
            // A zero pointer yields null. Both FromNative and the nested getObject receive the
            // same release flag, so the nested block and its strings follow the same rule as the
            // outer record.
            result.UploadConfiguration = m_UploadConfiguration == IntPtr.Zero ? null : RecordMarshal.FromNative<UploadReportConfiguration_Struct>(m_UploadConfiguration, release).getObject(release);
            result.ProjectDetails = m_ProjectDetails == IntPtr.Zero ? null : RecordMarshal.FromNative<ProjectDetails_Struct>(m_ProjectDetails, release).getObject(release);
            result.ToolUser = RecordMarshal.ReadString(m_ToolUser, release);
            // The embedded array is read with the same release flag, one getObject call per
            // element.
            result.FlashSessionInfos = FlashSessionInfo_Struct.getObjectArray(m_FlashSessionInfos, release);
            result.ReturnContent = m_ReturnContent;
            result.CustomID = RecordMarshal.ReadString(m_CustomID, release);
            result.FileName = RecordMarshal.ReadString(m_FileName, release);
            return result;
        }

        public static VehicleReportConfig[] getObjectArray(StructArray_Struct array, bool release)
        {
            return RecordMarshal.ReadArray(array, release, (VehicleReportConfig_Struct s) => s.getObject(release));
        }

        public static void initObjectArray(ref StructArray_Struct array, VehicleReportConfig[] values)
        {
            // Each element owns the string copies made by its own constructor call.
            RecordMarshal.WriteArray(ref array, values, v => new VehicleReportConfig_Struct(v));
        }
    }
}
