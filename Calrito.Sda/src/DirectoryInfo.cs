/*
 * Describes a directory as a file system element holding arrays of files and subdirectories, and
 * orders two directories field by field. CompareTo first defers to the inherited comparison, then
 * compares Files, Directories and finally Initialized, returning at the first field that differs.
 * Each array step puts null before non-null and a shorter array before a longer one, and only then
 * compares elements pairwise in index order.
 */
using System;

namespace Calrito.Sda
{
    public class DirectoryInfo : FileSystemElement, IComparable
    {
        /// <summary>
		/// Gets or sets the files.
		/// </summary>
        public FileInfo[] Files { get; set; }

        /// <summary>
		/// Gets or sets the subdirectories.
		/// </summary>
        public DirectoryInfo[] Directories { get; set; }

        /// <summary>
		/// Gets or sets a flag whether the directory is initialized.
		/// </summary>
        public bool Initialized { get; set; }

        #region // Methods

        /// <summary>
        /// The default sort implementation.
        /// </summary>
        /// <param name="obj">The compare to object.</param>
        /// <returns></returns>
        /// <exception cref="System.Exception">Cannot compare these items!;</exception>
        public override int CompareTo(object obj)
        {
            if (obj == null)
            {
                return 1;
            }

            // The inherited comparison checks Name, Error, IsFile, AccessRights, Path and Project
            // in that order. The directory fields below decide only when all of those tie.
            int result = base.CompareTo(obj);
            if (result != -1)
            {
                if (result == 1)
                {
                    return 1;
                }
            }
            else
            {
                return -1;
            }

            // The cast comes after the base comparison. A non-directory element that already
            // differs in, say, Name gets -1 or 1 without an exception, which is thrown only when
            // such an object ties on every inherited field.
            var other = obj as DirectoryInfo;
            if (other == null)
            {
                throw new Exception("Cannot compare these items!");
            }

            if (this.Files == null)
            {
                if (other.Files != null)
                {
                    return -1;
                }
            }
            else
            {
                if (other.Files == null)
                {
                    return 1;
                }

                // Lengths are compared before contents, so a directory with 2 files sorts before
                // one with 3 regardless of names. Equal lengths also keep other.Files[i] inside
                // its bounds in the loop below.
                result = this.Files.Length.CompareTo(other.Files.Length);
                if (result != -1)
                {
                    if (result == 1)
                    {
                        return 1;
                    }
                }
                else
                {
                    return -1;
                }

                for (int i = 0; i < this.Files.Length; i++)
                {
                    result = this.Files[i].CompareTo(other.Files[i]);
                    if (result != -1)
                    {
                        if (result == 1)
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

            if (this.Directories == null)
            {
                if (other.Directories != null)
                {
                    return -1;
                }
            }
            else
            {
                if (other.Directories == null)
                {
                    return 1;
                }

                result = this.Directories.Length.CompareTo(other.Directories.Length);
                if (result != -1)
                {
                    if (result == 1)
                    {
                        return 1;
                    }
                }
                else
                {
                    return -1;
                }

                for (int i = 0; i < this.Directories.Length; i++)
                {
                    // This call is recursive. When two subdirectories tie so far, their own files
                    // and subdirectories are compared too, so the cost grows with the whole tree.
                    result = this.Directories[i].CompareTo(other.Directories[i]);
                    if (result != -1)
                    {
                        if (result == 1)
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

            // With everything else equal, false sorts before true, so an uninitialized directory
            // comes first.
            result = this.Initialized.CompareTo(other.Initialized);
            if (result != -1)
            {
                if (result == 1)
                {
                    return 1;
                }
            }
            else
            {
                return -1;
            }

			return 0;
        }

        #endregion
    }
}
