/*
 * Orders DoIP header records by source address, target address and then payload type, returning
 * -1, 0 or 1.
 */
using System;

namespace Calrito.Sda
{
    public class  DoIPInfo : System.IComparable
    {
		public uint SourceAddress  { get; set; }
		public uint TargetAddress  { get; set; }
		/// <summary>
		/// ProtocolVersion takes no part in the order, so two records differing only in it compare
		/// as equal.
		/// </summary>
		public byte ProtocolVersion  { get; set; }
		public PayloadType PayloadType  { get; set; } = PayloadType.Undefined;

		virtual public int CompareTo(object obj)
		{
			if(obj == null) 
			{
				return 1;
			}
			DoIPInfo s = obj as DoIPInfo;
			if(s == null)
			{
				throw new Exception("Cannot compare these items!");
			}
			int r;
			if((r = this.SourceAddress.CompareTo(s.SourceAddress)) != 0)
			{
				if(r < 0)
				{
					return -1;
				}
				else
				{
					return 1;
				}
			}
			if((r = this.TargetAddress.CompareTo(s.TargetAddress)) != 0)
			{
				if(r < 0)
				{
					return -1;
				}
				else
				{
					return 1;
				}
			}
			// PayloadType is an enum, so this compares its underlying numeric values, not its
			// names.
			if((r = this.PayloadType.CompareTo(s.PayloadType)) != 0)
			{
				if(r < 0)
				{
					return -1;
				}
				else
				{
					return 1;
				}
			}
			return 0;
		}
    }
}
