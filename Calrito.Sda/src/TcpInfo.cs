using System;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.ServiceModel;
using Calrito.Sda;
namespace Calrito.Sda
{
    /// <summary>
    /// Class containing TCP information.
    /// </summary>
    public class TcpInfo : IComparable
    {
        /// <summary>
        /// Computed from sequence number and length of packet.
        /// </summary>
        public uint SeqNumber
        {
            get;set;
        }
        /// <summary>
        /// SYN SYN|ACK FIN RST - only one flag allowed.
        /// </summary>
        public TcpCtrlFlag CtrlFlag
        {
            get;set;
        }
        /// <summary>
        /// ON SYN|ACK set acknowledge number otherwise ignored.
        /// </summary>
        public uint AckNumber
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
            // exception instead of receiving an order.
            if (obj == null)
            {
                return 1;
            }
            var x = obj as TcpInfo;
            if (x == null)
            {
                throw new Exception("Cannot compare these items!");
            }
            // Fields decide in the order SeqNumber, CtrlFlag, AckNumber, and the first difference
            // wins, so sequence 5 sorts before 7 whatever the flags. Both numbers are unsigned, so
            // 0 is lowest.
            var rv = this.SeqNumber.CompareTo(x.SeqNumber);
            if (rv == -1)
            {
                return -1;
            }
            if (rv == 1)
            {
                return 1;
            }
            // Flags compare by their underlying enum value.
            rv = this.CtrlFlag.CompareTo(x.CtrlFlag);
            if (rv == -1)
            {
                return -1;
            }
            if (rv == 1)
            {
                return 1;
            }
            // AckNumber takes part in ordering for every flag, not only SYN|ACK.
            rv = this.AckNumber.CompareTo(x.AckNumber);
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
