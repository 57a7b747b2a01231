using System;

namespace Calrito.Sda
{
    /// <summary>
    /// In the context of OPC UA, a Vendor Module represents a running module within a OPC UA server, such as the OPC UA server communication stack,
    /// the actual server application, an embedded webserver or a fieldbus communication stack.
    /// </summary>
    public class VendorModule : IComparable
    {
        /// <summary>
        /// The vendor module type, should equal according to the license contract for the server manufacturer
        /// </summary>
        public String Type { get; set; } = "";

        /// <summary>
        /// The serial number is a uniqie number per server manufacturer, that shall be set in the OPC UA server
        /// </summary>
        public String SerialNumber { get; set; } = "";

        /// <summary>
        /// The vendor name should be equal to the version element within the OPC UA address space
        /// </summary>
        public String VendorName { get; set; } = "";

        /// <summary>
        /// Orders modules by Type, then SerialNumber, then VendorName, using culture-sensitive
        /// String.CompareTo; 0 means all three match. A null argument sorts first, and an argument
        /// of any other type throws.
        /// </summary>
        public virtual int CompareTo(object obj)
        {
            if (null == obj)
                return 1;
            VendorModule s = obj as VendorModule;
            if (s == null)
            {
                throw new Exception("Cannot compare these items!");

            }
            int ret;
            // Type is the leading key, so a module of type "A" with serial "9" sorts before a
            // module of type "B" with serial "1".
            ret = Math.Sign(this.Type.CompareTo(s.Type));
            if (ret != -1)
            {
                if (ret == 1)
                    return 1;
            }
            else
            {
                return -1;
            }
            ret = Math.Sign(this.SerialNumber.CompareTo(s.SerialNumber));
            if (ret != -1)
            {
                if (ret == 1)
                    return 1;
            }
            else
            {
                return -1;
            }
            ret = Math.Sign(this.VendorName.CompareTo(s.VendorName));
            if (ret != -1)
            {
                if (ret == 1)
                    return 1;
            }
            else
            {
                return -1;
            }
            return 0;
        }
    }
}
