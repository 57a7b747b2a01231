/*
 * Orders name-to-directory mappings by Name and then Directory, using string comparison and
 * reducing each result to -1 or 1; a null argument sorts before this instance and any other type
 * throws.
 */
using System;

namespace Calrito.Sda
{
    public class  DirectoryMapping : System.IComparable
    {
		public string Name  { get; set; } = "";
		public string Directory  { get; set; } = "";

		virtual public int CompareTo(object obj)
		{
			if(obj == null) 
			{
				return 1;
			}
			DirectoryMapping s = obj as DirectoryMapping;
			if(s == null)
			{
				throw new Exception("Cannot compare these items!");
			}
			int r;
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
			if((r = this.Directory.CompareTo(s.Directory)) != 0)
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
