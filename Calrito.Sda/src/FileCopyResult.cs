/*
 * Records the outcome of copying one file, namely its execution state, file name, any error, file
 * details and progress, and orders such outcomes. CompareTo checks ExecutionState, FileName, Error
 * and FileInfo in that order and returns at the first difference. A null Error or FileInfo sorts
 * before a non-null one.
 */
using System;


namespace Calrito.Sda
{
    public class FileCopyResult : IComparable
    {
        public ExecutionState ExecutionState {get; set;}
        public string FileName {get; set;} = "";
        public SdaError Error {get; set;}
        public FileInfo FileInfo {get; set;}
        /// <summary>
        /// Not read by CompareTo, so two results that differ only in Progress compare as 0.
        /// </summary>
        public int Progress {get; set;}

        /// <summary>
        /// Returns only -1, 0 or 1. A null argument returns 1, and an argument that is not a
        /// FileCopyResult throws.
        /// </summary>
        public virtual int CompareTo(object obj)
        {
            if (obj == null)
            {
                return 1;
            }
            var o = obj as FileCopyResult;
            if (o == null)
            {
                throw new Exception("Cannot compare these items!");
            }
            int tmp;

            tmp = ExecutionState.CompareTo(o.ExecutionState);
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
            // Math.Sign reduces the culture-sensitive string result to -1, 0 or 1. A null FileName
            // on this side throws NullReferenceException.
            tmp = Math.Sign(FileName.CompareTo(o.FileName));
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

            // When state and name tie, a result without an error sorts first.
            if (Error == null)
            {
                if (o.Error != null)
                {
                    return -1;
                }
            }
            else
            {
                if (o.Error == null)
                {
                    return 1;
                }
                tmp = Error.CompareTo(o.Error);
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

            if (FileInfo == null)
            {
                if (o.FileInfo != null)
                {
                    return -1;
                }
            }
            else
            {
                if (o.FileInfo == null)
                {
                    return 1;
                }
                // Only exactly -1 or 1 ends the comparison; any other nested result counts as a
                // tie.
                tmp = FileInfo.CompareTo(o.FileInfo);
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
            return 0;
        }
    }
}
