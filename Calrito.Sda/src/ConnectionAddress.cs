/*
 * Orders connection endpoints by IP address text, then by port, returning -1, 0 or 1.
 */
using System;

namespace Calrito.Sda
{
    public class  ConnectionAddress : System.IComparable
    {
		public string IpAddress  { get; set; } = "";
		public uint Port  { get; set; } = 58000;

		virtual public int CompareTo(object obj)
		{
			if(obj == null) 
			{
				return 1;
			}
			ConnectionAddress s = obj as ConnectionAddress;
			if(s == null)
			{
				throw new Exception("Cannot compare these items!");
			}
			int r;
			if((r = this.IpAddress.CompareTo(s.IpAddress)) != 0)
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
			if((r = this.Port.CompareTo(s.Port)) != 0)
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
