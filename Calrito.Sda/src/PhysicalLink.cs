/*
 * Orders physical links by Type, then Id, then Name, so links group by type before anything else.
 */
using System;

namespace Calrito.Sda
{
    public class  PhysicalLink : System.IComparable
    {
		public string Name  { get; set; } = "";
		public LinkType Type  { get; set; }
		public uint Id  { get; set; }

		virtual public int CompareTo(object obj)
		{
			if(obj == null) 
			{
				return 1;
			}
			PhysicalLink s = obj as PhysicalLink;
			if(s == null)
			{
				throw new Exception("Cannot compare these items!");
			}
			int r;
			// Type is an enum and compares by underlying value; Name is only compared when Type
			// and Id both match.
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
			if((r = this.Id.CompareTo(s.Id)) != 0)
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
			if((r = this.Name.CompareTo(s.Name)) != 0)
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
