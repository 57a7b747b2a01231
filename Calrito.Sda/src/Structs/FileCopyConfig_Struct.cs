/*
 * Converts a file copy request between its managed form and a sequential native record. Source
 * files go through FileInfo_Struct's array helpers into a StructArray_Struct. The single optional
 * target directory is stored as a pointer to a separate DirectoryInfo_Struct produced by
 * RecordMarshal.ToNative. getObject rebuilds the managed object and applies one release flag to
 * every nested block, and the static helpers carry that conversion over to arrays.
 */
using System;
using System.Runtime.InteropServices;

namespace Calrito.Sda
{
    /// <summary>
    /// Native record of <see cref="FileCopyConfig"/>: base-class fields first, then its own, in declaration
    /// order. The layout is mirrored field by field by the native side.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Unicode)]
    internal struct FileCopyConfig_Struct
    {
        public StructArray_Struct m_SrcFiles;
        public IntPtr m_TargetDirectory;
        /// <summary>
        /// These five flags are each marshalled as a 4-byte BOOL, so the record's size and its
        /// later offsets depend on keeping them in this order.
        /// </summary>
        [MarshalAs(UnmanagedType.Bool)] public bool m_overwrite;
        [MarshalAs(UnmanagedType.Bool)] public bool m_isSrcRemote;
        [MarshalAs(UnmanagedType.Bool)] public bool m_isTargetRemote;
        [MarshalAs(UnmanagedType.Bool)] public bool m_cancelOnFirstError;
        [MarshalAs(UnmanagedType.Bool)] public bool m_checksum;

        public FileCopyConfig_Struct(FileCopyConfig managed)
        {
            FileInfo_Struct.initObjectArray(ref m_SrcFiles, managed.SrcFiles);
            // A missing directory becomes IntPtr.Zero instead of a pointer to an empty record, and
            // getObject relies on this to give back null.
            m_TargetDirectory = managed.TargetDirectory == null ? IntPtr.Zero : RecordMarshal.ToNative(new DirectoryInfo_Struct(managed.TargetDirectory));
            m_overwrite = managed.overwrite;
            m_isSrcRemote = managed.isSrcRemote;
            m_isTargetRemote = managed.isTargetRemote;
            m_cancelOnFirstError = managed.cancelOnFirstError;
            m_checksum = managed.checksum;
        }

        /// <summary>
        /// Copies the record into a new FileCopyConfig; with release set, every native block reachable from
        /// the record is freed afterwards.
        /// </summary>
        public FileCopyConfig getObject(bool release)
        {
            FileCopyConfig result = new FileCopyConfig();
            result.SrcFiles = FileInfo_Struct.getObjectArray(m_SrcFiles, release);
            // The zero check comes first, so no read is attempted through a null pointer.
            // Otherwise the nested record is read with release, and its own getObject handles its
            // strings under the same flag.
            result.TargetDirectory = m_TargetDirectory == IntPtr.Zero ? null : RecordMarshal.FromNative<DirectoryInfo_Struct>(m_TargetDirectory, release).getObject(release);
            result.overwrite = m_overwrite;
            result.isSrcRemote = m_isSrcRemote;
            result.isTargetRemote = m_isTargetRemote;
            result.cancelOnFirstError = m_cancelOnFirstError;
            result.checksum = m_checksum;
            return result;
        }

        public static FileCopyConfig[] getObjectArray(StructArray_Struct array, bool release)
        {
            return RecordMarshal.ReadArray(array, release, (FileCopyConfig_Struct s) => s.getObject(release));
        }

        public static void initObjectArray(ref StructArray_Struct array, FileCopyConfig[] values)
        {
            RecordMarshal.WriteArray(ref array, values, v => new FileCopyConfig_Struct(v));
        }
    }
}
