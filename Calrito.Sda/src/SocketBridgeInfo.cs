/*
 * Orders socket bridge records by clientPort, then serverPort, then serverHandle, each compared
 * numerically.
 */
using System;

namespace Calrito.Sda
{
    public class  SocketBridgeInfo : System.IComparable
    {
		public ushort clientPort  { get; set; }
		public ushort serverPort  { get; set; }
		public ulong serverHandle  { get; set; }

		virtual public int CompareTo(object obj)
		{
			if(obj == null) 
			{
				return 1;
			}
			SocketBridgeInfo s = obj as SocketBridgeInfo;
			if(s == null)
			{
				throw new Exception("Cannot compare these items!");
			}
			int r;
			if((r = this.clientPort.CompareTo(s.clientPort)) != 0)
			{
				// The ternary reduces any nonzero result to -1 or 1, matching the other comparable
				// types; for example client ports 80 against 443 give -1.
				return r < 0 ? -1 : 1;
			}
			if((r = this.serverPort.CompareTo(s.serverPort)) != 0)
			{
				return r < 0 ? -1 : 1;
			}
			if((r = this.serverHandle.CompareTo(s.serverHandle)) != 0)
			{
				return r < 0 ? -1 : 1;
			}
			return 0;
		}
    }
}
