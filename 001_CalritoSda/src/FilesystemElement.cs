using System;

namespace Calrito.Sda
{
    /// <summary>
    /// Base for DirectoryInfo and FileInfo. Its CompareTo orders the shared fields, and both
    /// subclasses call it before their own fields.
    /// </summary>
    public class FileSystemElement : IComparable
    {
        /// <summary>
		/// Gets or sets the name.
		/// </summary>
        public string Name { get; set; } = "";

        /// <summary>
		/// Gets or sets the error.
		/// </summary>
        public SdaError Error { get; set; }

        /// <summary>
		/// Gets or sets a flag whether the element is a file.
		/// </summary>
        public bool IsFile { get; set; }

        /// <summary>
		/// Gets or sets the access rights.
		/// </summary>
        public FileAccessRights AccessRights { get; set; } = FileAccessRights.All;

        /// <summary>
		/// Gets or sets the path.
		/// </summary>
        public string Path { get; set; } = "";

        /// <summary>
		/// Gets or sets the project.
		/// </summary>
        public string Project { get; set; } = "";

        #region // Methods

        /// <summary>
        /// The default sort implementation.
        /// </summary>
        /// <param name="obj">The compare to object.</param>
        /// <returns></returns>
        /// <exception cref="System.Exception">Cannot compare these items!;</exception>
        public virtual int CompareTo(object obj)
        {
            // Any instance sorts after null.
            if (obj == null)
            {
                return 1;
            }

            // Derived types pass this check, so a DirectoryInfo and a FileInfo can be ordered here
            // on their shared fields.
            var __tmp = obj as FileSystemElement;
            if (__tmp == null)
            {
                throw new Exception("Cannot compare these items!");
            }

            int __res;

            // Name decides first. An empty name, the default, sorts before any non-empty one.
            __res = this.Name.CompareTo(__tmp.Name);
            if (__res >= 0)
            {
                if (__res > 0)
                {
                    return 1;
                }
            }
            else
            {
                return -1;
            }

            // A missing error sorts before any present error. Two missing errors tie and move on
            // to IsFile.
            if (this.Error == null)
            {
                if (__tmp.Error != null)
                {
                    return -1;
                }
            }
            else
            {
                if (__tmp.Error == null)
                {
                    return 1;
                }

                __res = this.Error.CompareTo(__tmp.Error);
                if (__res >= 0)
                {
                    if (__res > 0)
                    {
                        return 1;
                    }
                }
                else
                {
                    return -1;
                }
            }

            // false sorts before true, so with equal name and error, a directory entry (IsFile
            // false) sorts before a file.
            __res = this.IsFile.CompareTo(__tmp.IsFile);
            if (__res >= 0)
            {
                if (__res > 0)
                {
                    return 1;
                }
            }
            else
            {
                return -1;
            }

            // Enum values compare by their underlying numbers, not by their names.
            __res = this.AccessRights.CompareTo(__tmp.AccessRights);
            if (__res >= 0)
            {
                if (__res > 0)
                {
                    return 1;
                }
            }
            else
            {
                return -1;
            }

            __res = this.Path.CompareTo(__tmp.Path);
            if (__res >= 0)
            {
                if (__res > 0)
                {
                    return 1;
                }
            }
            else
            {
                return -1;
            }

            __res = this.Project.CompareTo(__tmp.Project);
            if (__res >= 0)
            {
                if (__res > 0)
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
