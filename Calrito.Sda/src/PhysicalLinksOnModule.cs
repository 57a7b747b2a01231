/*
 * Orders per-module link lists by Module name, then by the Links array, reusing PhysicalLink's
 * ordering for each element.
 */
using System;

namespace Calrito.Sda
{
    public class  PhysicalLinksOnModule : System.IComparable
    {
		public string Module  { get; set; } = "";
		public PhysicalLink[] Links  { get; set; }

		virtual public int CompareTo(object obj)
		{
			if(obj == null) 
			{
				return 1;
			}
			PhysicalLinksOnModule s = obj as PhysicalLinksOnModule;
			if(s == null)
			{
				throw new Exception("Cannot compare these items!");
			}
			int r;
			if((r = this.Module.CompareTo(s.Module)) != 0)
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
			// Null Links sorts before a present array and a shorter array before a longer one;
			// only arrays of equal length are compared element by element, stopping at the first
			// link that differs.
			if(this.Links == null)
			{
				if(s.Links != null)
				{
					return -1;
				}
			}
			else
			{
				if(s.Links == null)
				{
					return 1;
				}
				if((r = this.Links.Length.CompareTo(s.Links.Length)) != 0)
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
				for(int i=0;i<this.Links.Length;i++)
				{
					if((r = this.Links[i].CompareTo(s.Links[i])) != 0)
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
			return 0;
		}
    }
}
