using System;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.ServiceModel;
using Calrito.Sda;
namespace Calrito.Sda
{
    /// <summary>
    /// The data exchange configuration class for the token handler.
    /// </summary>
    public class TokenHandlerConfiguration : IComparable
    {
        /// <summary>
        /// The token handler type.
        /// </summary>
        public string Type
        {
            // The empty-string defaults keep CompareTo from dereferencing null. If a string
            // property on this instance is set to null, CompareTo throws, while null on the other
            // side sorts that side first.
            get;set;
        } = "";
        /// <summary>
        /// The token handler configuration URL.
        /// </summary>
        public string TokenHandlerUrl
        {
            get;set;
        } = "";
        /// <summary>
        /// The application identifier at the token handler/sharing platform.
        /// </summary>
        public string AppId
        {
            get;set;
        } = "";
        /// <summary>
        /// The application secret for the sharing platform.
        /// </summary>
        public string AppSecret
        {
            get;set;
        } = "";
        /// <summary>
        /// The token handler audience at the sharing platform.
        /// </summary>
        public string AppAudience
        {
            get;set;
        } = "";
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
            var x = obj as TokenHandlerConfiguration;
            if (x == null)
            {
                throw new Exception("Cannot compare these items!");
            }
            // Fields decide in declaration order and the first difference wins. String comparison
            // is culture-sensitive, so the order of mixed-case or accented values can change with
            // the current culture.
            var rv = Math.Sign(this.Type.CompareTo(x.Type));
            if (rv == -1)
            {
                return -1;
            }
            if (rv == 1)
            {
                return 1;
            }
            rv = Math.Sign(this.TokenHandlerUrl.CompareTo(x.TokenHandlerUrl));
            if (rv == -1)
            {
                return -1;
            }
            if (rv == 1)
            {
                return 1;
            }
            rv = Math.Sign(this.AppId.CompareTo(x.AppId));
            if (rv == -1)
            {
                return -1;
            }
            if (rv == 1)
            {
                return 1;
            }
            // AppSecret takes part in ordering, so two configurations that differ only in their
            // secret are not equal.
            rv = Math.Sign(this.AppSecret.CompareTo(x.AppSecret));
            if (rv == -1)
            {
                return -1;
            }
            if (rv == 1)
            {
                return 1;
            }
            rv = Math.Sign(this.AppAudience.CompareTo(x.AppAudience));
            if (rv == -1)
            {
                return -1;
            }
            if (rv == 1)
            {
                return 1;
            }
            return 0;
        }
    }
}
