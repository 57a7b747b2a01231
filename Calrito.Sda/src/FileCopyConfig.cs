/*
 * Carries the settings for copying a set of files into a target directory, and orders such
 * settings through CompareTo. The comparison checks SrcFiles, then TargetDirectory, then
 * overwrite, isSrcRemote, isTargetRemote, cancelOnFirstError and checksum, and returns at the
 * first difference. Nested values use their own CompareTo. A null array or null target sorts
 * before a non-null one.
 */
using System;


namespace Calrito.Sda
{
    public class FileCopyConfig : IComparable
    {
        /// <summary>
        /// Null and empty differ: CompareTo places a null array before any array, including an
        /// empty one.
        /// </summary>
        public FileInfo[] SrcFiles {get; set;}
        public DirectoryInfo TargetDirectory {get; set;}
        public bool overwrite {get; set;}
        public bool isSrcRemote {get; set;}
        public bool isTargetRemote {get; set;}
        public bool cancelOnFirstError {get; set;}
        /// <summary>
        /// Compared last, so it decides only when the files, the target and the other four flags
        /// tie; false sorts before true.
        /// </summary>
        public bool checksum {get; set;}

        /// <summary>
        /// Returns only -1, 0 or 1. A null argument returns 1, and an argument that is not a
        /// FileCopyConfig throws.
        /// </summary>
        public virtual int CompareTo(object obj)
        {
            if (obj == null)
            {
                return 1;
            }
            var o = obj as FileCopyConfig;
            if (o == null)
            {
                throw new Exception("Cannot compare these items!");
            }
            int tmp;

            if (SrcFiles == null)
            {
                if (o.SrcFiles != null)
                {
                    return -1;
                }
            }
            else
            {
                if (o.SrcFiles == null)
                {
                    return 1;
                }
                // Length decides before contents, so three source files sort after two regardless
                // of which files they are.
                tmp = SrcFiles.Length.CompareTo(o.SrcFiles.Length);
                if (tmp != -1)
                {
                    if (tmp == 1)
                    {
                        return 1;
                    }
                }
                else
                {
                    return -1;
                }
                for (var i1 = 0; i1 < SrcFiles.Length; i1++)
                {
                    // Equal lengths keep the index in range. A null element in this array throws
                    // NullReferenceException, while a null element on the other side is passed to
                    // the element's CompareTo.
                    tmp = SrcFiles[i1].CompareTo(o.SrcFiles[i1]);
                    if (tmp != -1)
                    {
                        if (tmp == 1)
                        {
                            return 1;
                        }
                    }
                    else
                    {
                        return -1;
                    }
                }
            }

            if (TargetDirectory == null)
            {
                if (o.TargetDirectory != null)
                {
                    return -1;
                }
            }
            else
            {
                if (o.TargetDirectory == null)
                {
                    return 1;
                }
                // Only exactly -1 or 1 ends the comparison here; any other value from the nested
                // CompareTo is treated as a tie.
                tmp = TargetDirectory.CompareTo(o.TargetDirectory);
                if (tmp != -1)
                {
                    if (tmp == 1)
                    {
                        return 1;
                    }
                }
                else
                {
                    return -1;
                }
            }
            tmp = overwrite.CompareTo(o.overwrite);
            if (tmp != -1)
            {
                if (tmp == 1)
                {
                    return 1;
                }
            }
            else
            {
                return -1;
            }
            tmp = isSrcRemote.CompareTo(o.isSrcRemote);
            if (tmp != -1)
            {
                if (tmp == 1)
                {
                    return 1;
                }
            }
            else
            {
                return -1;
            }
            tmp = isTargetRemote.CompareTo(o.isTargetRemote);
            if (tmp != -1)
            {
                if (tmp == 1)
                {
                    return 1;
                }
            }
            else
            {
                return -1;
            }
            tmp = cancelOnFirstError.CompareTo(o.cancelOnFirstError);
            if (tmp != -1)
            {
                if (tmp == 1)
                {
                    return 1;
                }
            }
            else
            {
                return -1;
            }
            tmp = checksum.CompareTo(o.checksum);
            if (tmp != -1)
            {
                if (tmp == 1)
                {
                    return 1;
                }
            }
            else
            {
                return -1;
            }
            // Reached only when the arrays, the target and all five flags tie.
            return 0;
        }
    }
}
