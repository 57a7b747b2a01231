/*
 * Converts a directory-copy request between the managed DirectoryCopyConfig and a flat sequential
 * record that native code reads. The constructor fills the record from a managed object, making
 * native copies of the source directory list and of the optional target directory. getObject walks
 * the same fields back into a fresh managed object and passes release to every nested read, so
 * nested blocks follow the same rule. The two static helpers apply these conversions element by
 * element to a StructArray_Struct, so whole arrays of configs cross the boundary the same way.
 */
using System;
using System.Runtime.InteropServices;

namespace Calrito.Sda
{
    /// <summary>
    /// Native record of <see cref="DirectoryCopyConfig"/>: base-class fields first, then its own, in declaration
    /// order. The layout is mirrored field by field by the native side.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Unicode)]
    internal struct DirectoryCopyConfig_Struct
    {
        /// <summary>
        /// Array of DirectoryInfo records written by DirectoryInfo_Struct.initObjectArray; the
        /// header is embedded rather than pointed to, so its size is part of this record's layout
        /// and shifts every later offset.
        /// </summary>
        public StructArray_Struct m_SrcDirectories;
        /// <summary>
        /// Pointer to a single DirectoryInfo record, or IntPtr.Zero when the managed target is
        /// null; getObject maps zero back to null, so an absent target round-trips.
        /// </summary>
        public IntPtr m_TargetDirectory;
        /// <summary>
        /// Each flag is marshaled as a 4-byte Win32 BOOL, not a 1-byte value, so these five fields
        /// take 20 bytes of the native record.
        /// </summary>
        [MarshalAs(UnmanagedType.Bool)] public bool m_overwrite;
        [MarshalAs(UnmanagedType.Bool)] public bool m_isSrcRemote;
        [MarshalAs(UnmanagedType.Bool)] public bool m_isTargetRemote;
        [MarshalAs(UnmanagedType.Bool)] public bool m_cancelOnFirstError;
        [MarshalAs(UnmanagedType.Bool)] public bool m_recursive;

        public DirectoryCopyConfig_Struct(DirectoryCopyConfig managed)
        {
            DirectoryInfo_Struct.initObjectArray(ref m_SrcDirectories, managed.SrcDirectories);
            m_TargetDirectory = managed.TargetDirectory == null ? IntPtr.Zero : RecordMarshal.ToNative(new DirectoryInfo_Struct(managed.TargetDirectory));
            m_overwrite = managed.overwrite;
            m_isSrcRemote = managed.isSrcRemote;
            m_isTargetRemote = managed.isTargetRemote;
            m_cancelOnFirstError = managed.cancelOnFirstError;
            m_recursive = managed.recursive;
        }

        /// <summary>
        /// Copies the record into a new DirectoryCopyConfig; with release set, every native block reachable from
        /// the record is freed afterwards.
        /// </summary>
        public DirectoryCopyConfig getObject(bool release)
        {
            DirectoryCopyConfig result = new DirectoryCopyConfig();
            // The source list is read back through DirectoryInfo_Struct.getObjectArray, which
            // converts each element with the same release flag.
            result.SrcDirectories = DirectoryInfo_Struct.getObjectArray(m_SrcDirectories, release);
            result.TargetDirectory = m_TargetDirectory == IntPtr.Zero ? null : RecordMarshal.FromNative<DirectoryInfo_Struct>(m_TargetDirectory, release).getObject(release);
            result.overwrite = m_overwrite;
            result.isSrcRemote = m_isSrcRemote;
            result.isTargetRemote = m_isTargetRemote;
            result.cancelOnFirstError = m_cancelOnFirstError;
            result.recursive = m_recursive;
            return result;
        }

        public static DirectoryCopyConfig[] getObjectArray(StructArray_Struct array, bool release)
        {
            return RecordMarshal.ReadArray(array, release, (DirectoryCopyConfig_Struct s) => s.getObject(release));
        }

        public static void initObjectArray(ref StructArray_Struct array, DirectoryCopyConfig[] values)
        {
            RecordMarshal.WriteArray(ref array, values, v => new DirectoryCopyConfig_Struct(v));
        }
    }
}
