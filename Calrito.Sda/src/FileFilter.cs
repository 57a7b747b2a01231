/*
 * Orders file filter rules by Mask, then Pass, then Recursive, returning -1, 0 or 1.
 */
using System;

namespace Calrito.Sda
{
    public class  FileFilter : System.IComparable
    {
		public string Mask  { get; set; } = "";
		public bool Pass  { get; set; } = true;
		public bool Recursive  { get; set; } = true;

		virtual public int CompareTo(object obj)
		{
			if(obj == null) 
			{
				return 1;
			}
			FileFilter s = obj as FileFilter;
			if(s == null)
			{
				throw new Exception("Cannot compare these items!");
			}
			int r;
			if((r = this.Mask.CompareTo(s.Mask)) != 0)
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
			// Boolean comparison puts false before true, so with equal masks a filter with Pass
			// false sorts before one with Pass true; Recursive is checked the same way only when
			// both match.
			if((r = this.Pass.CompareTo(s.Pass)) != 0)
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
			if((r = this.Recursive.CompareTo(s.Recursive)) != 0)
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
