using System;

namespace Calrito.Sda
{
    /// <summary>
    /// The sort key is Password, Username, Type, UseDefaultBrowser, ServerUrl, ClientId,
    /// RedirectUrl. UseDefaultBrowser comes before ServerUrl, unlike the declaration order.
    /// </summary>
    public class LogInOutConfig: IComparable
    {
        public string           Password { get; set; } = "";
        public string           Username { get; set; } = "";
        /// <summary>
        /// Type defaults to "sda" rather than "".
        /// </summary>
        public string           Type { get; set; } = "sda";
        public string           ServerUrl { get; set; } = "";
        public bool             UseDefaultBrowser { get; set; }
        public string           ClientId { get; set; } = "";
        public string           RedirectUrl { get; set; } = "";

        public virtual Int32 CompareTo(object obj)
        {
            if (obj == null)
            {
                return 1;
            }
            LogInOutConfig s = (obj as LogInOutConfig);
            if (s == null)
            {
                throw new Exception("Cannot compare these items!");
            }

            int cmpResult;

            // compare
            cmpResult = Math.Sign(this.Password.CompareTo(s.Password));
            // Password is the first key and compares in the current culture. Every string property
            // must be non-null.
            switch (cmpResult)
            {
                case -1: return -1; // this is smaller.
                case 1: return 1; 	// this is greater.
                default: break; 	// must be equal.
            }

            // compare
            cmpResult = Math.Sign(this.Username.CompareTo(s.Username));
            switch (cmpResult)
            {
                case -1: return -1; // this is smaller.
                case 1: return 1; 	// this is greater.
                default: break; 	// must be equal.
            }

            // compare
            cmpResult = Math.Sign(this.Type.CompareTo(s.Type));
            switch (cmpResult)
            {
                case -1: return -1; // this is smaller.
                case 1: return 1; 	// this is greater.
                default: break; 	// must be equal.
            }

            // compare
            cmpResult = this.UseDefaultBrowser.CompareTo(s.UseDefaultBrowser);
            // false sorts before true.
            switch (cmpResult)
            {
                case -1: return -1; // this is smaller.
                case 1: return 1; 	// this is greater.
                default: break; 	// must be equal.
            }

            // compare
            cmpResult = Math.Sign(this.ServerUrl.CompareTo(s.ServerUrl));
            switch (cmpResult)
            {
                case -1: return -1; // this is smaller.
                case 1: return 1; 	// this is greater.
                default: break; 	// must be equal.
            }

            // compare
            cmpResult = Math.Sign(this.ClientId.CompareTo(s.ClientId));
            switch (cmpResult)
            {
                case -1: return -1; // this is smaller.
                case 1: return 1; 	// this is greater.
                default: break; 	// must be equal.
            }

            // compare
            cmpResult = Math.Sign(this.RedirectUrl.CompareTo(s.RedirectUrl));
            switch (cmpResult)
            {
                case -1: return -1; // this is smaller.
                case 1: return 1; 	// this is greater.
                default: break; 	// must be equal.
            }



            return 0; // all compared equals
        }
    }
}
