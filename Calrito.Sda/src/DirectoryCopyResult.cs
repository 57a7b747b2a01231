/*
 * Records the outcome of copying one directory entry, namely its execution state, name, any error
 * and the file system element, and orders such outcomes. CompareTo checks ExecutionState, then
 * Name, then Error, then FileSystemElement, and returns at the first difference. A missing Error
 * or FileSystemElement sorts before a present one.
 */
using System;


namespace Calrito.Sda
{
    public class DirectoryCopyResult : IComparable
    {
        public ExecutionState ExecutionState {get; set;}
        public string Name {get; set;} = "";
        public SdaError Error {get; set;}
        public FileSystemElement FileSystemElement {get; set;}

        public virtual int CompareTo(object obj)
        {
            if (obj == null)
            {
                return 1;
            }
            var o = obj as DirectoryCopyResult;
            if (o == null)
            {
                throw new Exception("Cannot compare these items!");
            }
            int tmp;

            // The enum compares by underlying numeric value, so results group by state before
            // name.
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
            // Math.Sign reduces the culture-sensitive string result to -1, 0 or 1 for the exact
            // tests. A null Name on this side throws NullReferenceException.
            tmp = Math.Sign(Name.CompareTo(o.Name));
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

            // When states and names tie, a result without an error sorts before a result with one.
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
                // The nested CompareTo must return exactly -1, 0 or 1 to end the comparison; any
                // other value counts as a tie.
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

            if (FileSystemElement == null)
            {
                if (o.FileSystemElement != null)
                {
                    return -1;
                }
            }
            else
            {
                if (o.FileSystemElement == null)
                {
                    return 1;
                }
                // The element is compared last, so it decides only when state, name and error all
                // tie.
                tmp = FileSystemElement.CompareTo(o.FileSystemElement);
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
