/*
 * Orders DoIP items field by field: destination IP bytes, source IP bytes, IP version, protocol
 * type, the nested DoIPInfo and TcpInfo records, and finally the data length. Each nullable field
 * places null before non-null, and the nested records delegate to their own CompareTo. Every exit
 * returns -1, 0 or 1, so callers can rely on the sign alone.
 */
using System;

namespace Calrito.Sda
{
    public class  DoIPItem : System.IComparable
    {
		public byte[] DestIp  { get; set; }
		/// <summary>
		/// SourcePort and DestPort are not part of the ordering, so items that differ only in ports
		/// compare as equal.
		/// </summary>
		public ushort SourcePort  { get; set; }
		public byte[] SourceIp  { get; set; }
		public ushort DestPort  { get; set; }
		public IpVersion IpVersion  { get; set; } = IpVersion.Undefined;
		public ProtocolType Type  { get; set; } = ProtocolType.Undefined;
		public DoIPInfo DoIPInfo  { get; set; }
		public TcpInfo TcpInfo  { get; set; }
		public uint DataLength  { get; set; }

		virtual public int CompareTo(object obj)
		{
			if(obj == null) 
			{
				return 1;
			}
			DoIPItem s = obj as DoIPItem;
			if(s == null)
			{
				throw new Exception("Cannot compare these items!");
			}
			int r;
			if(this.DestIp == null)
			{
				if(s.DestIp != null)
				{
					return -1;
				}
			}
			else
			{
				if(s.DestIp == null)
				{
					return 1;
				}
				// Byte arrays are ordered by length first, so a 4-byte address sorts before a
				// 16-byte one regardless of content.
				if((r = this.DestIp.Length.CompareTo(s.DestIp.Length)) != 0)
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
				// Equal lengths are then compared byte by byte; for example {10,0,0,1} against
				// {10,0,0,2} returns -1 at the last byte.
				for(int i=0;i<this.DestIp.Length;i++)
				{
					if((r = this.DestIp[i].CompareTo(s.DestIp[i])) != 0)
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
				}
			}
			if(this.SourceIp == null)
			{
				if(s.SourceIp != null)
				{
					return -1;
				}
			}
			else
			{
				if(s.SourceIp == null)
				{
					return 1;
				}
				if((r = this.SourceIp.Length.CompareTo(s.SourceIp.Length)) != 0)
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
				for(int i=0;i<this.SourceIp.Length;i++)
				{
					if((r = this.SourceIp[i].CompareTo(s.SourceIp[i])) != 0)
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
				}
			}
			if((r = this.IpVersion.CompareTo(s.IpVersion)) != 0)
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
			if((r = this.Type.CompareTo(s.Type)) != 0)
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
			// A null DoIPInfo sorts before any present one; two nulls fall through to the next
			// field.
			if(this.DoIPInfo == null)
			{
				if(s.DoIPInfo != null)
				{
					return -1;
				}
			}
			else
			{
				if(s.DoIPInfo == null)
				{
					return 1;
				}
				if((r = this.DoIPInfo.CompareTo(s.DoIPInfo)) != 0)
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
			}
			if(this.TcpInfo == null)
			{
				if(s.TcpInfo != null)
				{
					return -1;
				}
			}
			else
			{
				if(s.TcpInfo == null)
				{
					return 1;
				}
				if((r = this.TcpInfo.CompareTo(s.TcpInfo)) != 0)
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
			}
			if((r = this.DataLength.CompareTo(s.DataLength)) != 0)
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
