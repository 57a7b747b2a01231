using System;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.ServiceModel;
using Calrito.Sda;
namespace Calrito.Sda
{
    /// <summary>
    /// The FileReferenceResult object contains all possible result output values, as well as the source reference values that identify the files being returned.
    /// </summary>
    public class FileReferenceResult : IComparable
    {
        /// <summary>
        /// The references field SHALL contain all File References from the state machine output.
        /// </summary>
        public string[] References
        {
            get;set;
        }
        /// <summary>
        /// It contains an error message in case of an error while processing the FileReference.
        /// </summary>
        public SdaError Error
        {
            get;set;
        }
        /// <summary>
        /// Compares this object to another.
        /// </summary>
        /// <param name="obj">Object to compare to.</param>
        /// <returns>0 if objects are equal, 1 if this is bigger than the other object, -1 if this is smaller than the other object.</returns>
        public virtual int CompareTo(object obj)
        {
            // A null argument sorts before any instance, and an object of another type raises an
            // exception.
            if (obj == null)
            {
                return 1;
            }
            var x = obj as FileReferenceResult;
            if (x == null)
            {
                throw new Exception("Cannot compare these items!");
            }
            // A null References array sorts before any array, an empty one included. When both
            // arrays are null they are equal here and Error decides.
            if (this.References == null)
            {
                if (x.References != null)
                {
                    return -1;
                }
            }
            else
            {
                if (x.References == null)
                {
                    return 1;
                }
                // Length decides before content, so ["b"] sorts before ["a", "a"].
                var rv = this.References.Length.CompareTo(x.References.Length);
                if (rv == -1)
                {
                    return -1;
                }
                if (rv == 1)
                {
                    return 1;
                }
                for (int i0 = 0; i0 < this.References.Length; i0++)
                {
                    // Elements compare pairwise with culture-sensitive string ordering. A null
                    // element in this array throws a NullReferenceException, while a null element
                    // only in the other array sorts that side first.
                    rv = Math.Sign(this.References[i0].CompareTo(x.References[i0]));
                    if (rv == -1)
                    {
                        return -1;
                    }
                    if (rv == 1)
                    {
                        return 1;
                    }
                }
            }
            // Error is reached only when the references are equal, and a null Error sorts before a
            // set one.
            if (this.Error == null)
            {
                if (x.Error != null)
                {
                    return -1;
                }
            }
            else
            {
                if (x.Error == null)
                {
                    return 1;
                }
                var rv = this.Error.CompareTo(x.Error);
                if (rv == -1)
                {
                    return -1;
                }
                if (rv == 1)
                {
                    return 1;
                }
            }
            return 0;
        }
    }
}
