using System;

namespace Calrito.Sda
{
    /// <summary>
    /// Adds nested listings. Ordering compares the shared fields first, then files, then
    /// subdirectories, then the Initialized flag.
    /// </summary>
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
            // Any instance sorts after null.
            if (obj == null)
            {
                return 1;
            }

            // The shared fields decide first. The DirectoryInfo type check comes after, so another
            // FileSystemElement type is ordered by the shared fields and throws only when they all
            // tie.
            int __res = base.CompareTo(obj);
            if (__res != -1)
            {
                if (__res == 1)
                {
                    return 1;
                }
            }
            else
            {
                return -1;
            }

            var __tmp = obj as DirectoryInfo;
            if (__tmp == null)
            {
                throw new Exception("Cannot compare these items!");
            }

            // A null file list sorts before any list, empty included. A shorter list sorts before
            // a longer one before any entry is looked at.
            if (this.Files == null)
            {
                if (__tmp.Files != null)
                {
                    return -1;
                }
            }
            else
            {
                if (__tmp.Files == null)
                {
                    return 1;
                }

                __res = this.Files.Length.CompareTo(__tmp.Files.Length);
                if (__res != -1)
                {
                    if (__res == 1)
                    {
                        return 1;
                    }
                }
                else
                {
                    return -1;
                }

                // Entries compare pairwise in array order through FileInfo.CompareTo, so the same
                // files listed in another order do not tie.
                for (int __i = 0; __i < this.Files.Length; __i++)
                {
                    __res = this.Files[__i].CompareTo(__tmp.Files[__i]);
                    if (__res != -1)
                    {
                        if (__res == 1)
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
                if (__tmp.Directories != null)
                {
                    return -1;
                }
            }
            else
            {
                if (__tmp.Directories == null)
                {
                    return 1;
                }

                __res = this.Directories.Length.CompareTo(__tmp.Directories.Length);
                if (__res != -1)
                {
                    if (__res == 1)
                    {
                        return 1;
                    }
                }
                else
                {
                    return -1;
                }

                // Recurses into each subdirectory, so the depth of the call chain grows with the
                // depth of the tree.
                for (int __i = 0; __i < this.Directories.Length; __i++)
                {
                    __res = this.Directories[__i].CompareTo(__tmp.Directories[__i]);
                    if (__res != -1)
                    {
                        if (__res == 1)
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

            // false sorts before true, so an uninitialized directory sorts before an initialized
            // one that otherwise matches.
            __res = this.Initialized.CompareTo(__tmp.Initialized);
            if (__res != -1)
            {
                if (__res == 1)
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
