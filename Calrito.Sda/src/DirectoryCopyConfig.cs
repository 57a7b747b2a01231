/*
 * Carries the settings for copying one or more source directories into a target directory, and
 * orders such settings through CompareTo. The comparison checks SrcDirectories, then
 * TargetDirectory, then the five flags in declaration order, and returns at the first difference.
 * Nested directory values are compared through their own CompareTo. A null array or null target
 * sorts before a non-null one.
 */
using System;


namespace Calrito.Sda
{
    public class DirectoryCopyConfig : IComparable
    {
        /// <summary>
        /// Null and empty differ: CompareTo places a null array before any array, including an
        /// empty one.
        /// </summary>
        public DirectoryInfo[] SrcDirectories {get; set;}
        public DirectoryInfo TargetDirectory {get; set;}
        /// <summary>
        /// The lower-case flags are compared as bools, where false sorts before true.
        /// </summary>
        public bool overwrite {get; set;}
        public bool isSrcRemote {get; set;}
        public bool isTargetRemote {get; set;}
        public bool cancelOnFirstError {get; set;}
        public bool recursive {get; set;}

        /// <summary>
        /// Returns only -1, 0 or 1. A null argument returns 1, and an argument that is not a
        /// DirectoryCopyConfig throws.
        /// </summary>
        public virtual int CompareTo(object obj)
        {
            if (obj == null)
            {
                return 1;
            }
            var o = obj as DirectoryCopyConfig;
            if (o == null)
            {
                throw new Exception("Cannot compare these items!");
            }
            int tmp;

            if (SrcDirectories == null)
            {
                if (o.SrcDirectories != null)
                {
                    return -1;
                }
            }
            else
            {
                if (o.SrcDirectories == null)
                {
                    return 1;
                }
                // Length decides before contents, so two sources sort after one source whatever
                // their values.
                tmp = SrcDirectories.Length.CompareTo(o.SrcDirectories.Length);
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
                for (var i1 = 0; i1 < SrcDirectories.Length; i1++)
                {
                    // Lengths match here, so the index stays in range. A null element in this
                    // array throws NullReferenceException, while a null element on the other side
                    // is handed to the element's CompareTo.
                    tmp = SrcDirectories[i1].CompareTo(o.SrcDirectories[i1]);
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

            // Both targets null counts as a tie and moves on to the flags.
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
            tmp = recursive.CompareTo(o.recursive);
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
            // Reached only when both arrays, the target and all five flags tie.
            return 0;
        }
    }
}
