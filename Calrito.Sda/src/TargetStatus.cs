/*
 * Orders target status snapshots by Target, CurrentVariant, the Error record, State, the four
 * counters and finally LastSeenVariant, returning -1, 0 or 1 at the first difference.
 */
using System;

namespace Calrito.Sda
{
    public class  TargetStatus : System.IComparable
    {
		public string Target  { get; set; } = "";
		public string CurrentVariant  { get; set; } = "";
		public string LastSeenVariant  { get; set; } = "";
		public SdaError Error  { get; set; }
		public TargetState State  { get; set; }
		public uint OpenCounter  { get; set; }
		public uint OnlineCounter  { get; set; }
		public uint StartCommCounter  { get; set; }
		public uint LockedCounter  { get; set; }

		virtual public int CompareTo(object obj)
		{
			if(obj == null) 
			{
				return 1;
			}
			TargetStatus s = obj as TargetStatus;
			if(s == null)
			{
				throw new Exception("Cannot compare these items!");
			}
			int r;
			if((r = this.Target.CompareTo(s.Target)) != 0)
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
			if((r = this.CurrentVariant.CompareTo(s.CurrentVariant)) != 0)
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
			// A null Error sorts before a present one; when both are present SdaError's own
			// ordering decides, and only an equal result lets State be compared.
			if(this.Error == null)
			{
				if(s.Error != null)
				{
					return -1;
				}
			}
			else
			{
				if(s.Error == null)
				{
					return 1;
				}
				if((r = this.Error.CompareTo(s.Error)) != 0)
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
			// State is an enum and compares by underlying value.
			if((r = this.State.CompareTo(s.State)) != 0)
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
			// Counters are unsigned and compare numerically in the order open, online,
			// start-communication, locked; for example open counts 2 and 5 give -1 regardless of
			// the other counters.
			if((r = this.OpenCounter.CompareTo(s.OpenCounter)) != 0)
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
			if((r = this.OnlineCounter.CompareTo(s.OnlineCounter)) != 0)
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
			if((r = this.StartCommCounter.CompareTo(s.StartCommCounter)) != 0)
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
			if((r = this.LockedCounter.CompareTo(s.LockedCounter)) != 0)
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
			// LastSeenVariant is compared last, after all counters, even though it is a string
			// like CurrentVariant.
			if((r = this.LastSeenVariant.CompareTo(s.LastSeenVariant)) != 0)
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
