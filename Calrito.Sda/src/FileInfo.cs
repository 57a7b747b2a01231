using System;

namespace Calrito.Sda
{
    /// <summary>
    /// Adds size and timestamp to the shared file-system fields.
    /// </summary>
    public class FileInfo : FileSystemElement, IComparable
    {
        /// <summary>
		/// Gets or sets the size.
		/// </summary>
        public ulong Size { get; set; }

        /// <summary>
		/// Gets or sets the timestamp.
		/// </summary>
        public ulong Timestamp { get; set; }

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

            // Shared fields are compared first. The FileInfo type check only runs when they all
            // tie, so another FileSystemElement type throws only then.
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

            var other = obj as FileInfo;
            if (other == null)
            {
                throw new Exception("Cannot compare these items!");
            }

			return 0;
        }

        #endregion
    }
}
