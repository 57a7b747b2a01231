using System;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.ServiceModel;
using Calrito.Sda;
namespace Calrito.Sda
{
    /// <summary>
    /// The data exchange configuration class for the upload report.
    /// </summary>
    public class UploadReportConfiguration : IComparable
    {
        /// <summary>
        /// The user name identifier at the test authority.
        /// </summary>
        public string UserNameId
        {
            // The empty-string defaults keep CompareTo from dereferencing null. A null string on
            // this instance makes CompareTo throw, while null on the other side sorts that side
            // first.
            get;set;
        } = "";
        /// <summary>
        /// The user name at the test authority.
        /// </summary>
        public string UserName
        {
            get;set;
        } = "";
        /// <summary>
        /// The user password at the test authority.
        /// </summary>
        public string UserPassword
        {
            get;set;
        } = "";
        /// <summary>
        /// The SOAP URL of the test authority.
        /// </summary>
        public string SoapUrl
        {
            get;set;
        } = "";
        /// <summary>
        /// The SOAP action URL of the test authority.
        /// </summary>
        public string SoapAction
        {
            get;set;
        } = "";
        /// <summary>
        /// The language identifier.
        /// </summary>
        public string LanguageId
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
            var x = obj as UploadReportConfiguration;
            if (x == null)
            {
                throw new Exception("Cannot compare these items!");
            }
            // Fields decide in the order UserNameId, UserName, UserPassword, SoapUrl, SoapAction,
            // LanguageId, and the first difference wins. The comparison is culture-sensitive, so
            // identifiers "a" and "b" order as "a" first before any later field is read.
            var rv = Math.Sign(this.UserNameId.CompareTo(x.UserNameId));
            if (rv == -1)
            {
                return -1;
            }
            if (rv == 1)
            {
                return 1;
            }
            rv = Math.Sign(this.UserName.CompareTo(x.UserName));
            if (rv == -1)
            {
                return -1;
            }
            if (rv == 1)
            {
                return 1;
            }
            // UserPassword takes part in ordering, so configurations that differ only in password
            // are not equal.
            rv = Math.Sign(this.UserPassword.CompareTo(x.UserPassword));
            if (rv == -1)
            {
                return -1;
            }
            if (rv == 1)
            {
                return 1;
            }
            rv = Math.Sign(this.SoapUrl.CompareTo(x.SoapUrl));
            if (rv == -1)
            {
                return -1;
            }
            if (rv == 1)
            {
                return 1;
            }
            rv = Math.Sign(this.SoapAction.CompareTo(x.SoapAction));
            if (rv == -1)
            {
                return -1;
            }
            if (rv == 1)
            {
                return 1;
            }
            // LanguageId decides only when the other five fields match, and 0 is returned only
            // when all six are equal.
            rv = Math.Sign(this.LanguageId.CompareTo(x.LanguageId));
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
