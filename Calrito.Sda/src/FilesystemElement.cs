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
            var other = obj as FileSystemElement;
            if (other == null)
            {
                throw new Exception("Cannot compare these items!");
            }

            int result;

            // Name decides first. An empty name, the default, sorts before any non-empty one.
            result = this.Name.CompareTo(other.Name);
            if (result >= 0)
            {
                if (result > 0)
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
                if (other.Error != null)
                {
                    return -1;
                }
            }
            else
            {
                if (other.Error == null)
                {
                    return 1;
                }

                result = this.Error.CompareTo(other.Error);
                if (result >= 0)
                {
                    if (result > 0)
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
            result = this.IsFile.CompareTo(other.IsFile);
            if (result >= 0)
            {
                if (result > 0)
                {
                    return 1;
                }
            }
            else
            {
                return -1;
            }

            // Enum values compare by their underlying numbers, not by their names.
            result = this.AccessRights.CompareTo(other.AccessRights);
            if (result >= 0)
            {
                if (result > 0)
                {
                    return 1;
                }
            }
            else
            {
                return -1;
            }

            result = this.Path.CompareTo(other.Path);
            if (result >= 0)
            {
                if (result > 0)
                {
                    return 1;
                }
            }
            else
            {
                return -1;
            }

            result = this.Project.CompareTo(other.Project);
            if (result >= 0)
            {
                if (result > 0)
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
