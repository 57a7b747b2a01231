/*
 * Orders flash data block settings by Name and then ActiveFileName as strings; a null argument
 * sorts before this instance, an argument of another type throws, and any difference is reduced to
 * -1 or 1.
 */
using System;

namespace Calrito.Sda
{
    public class  FlashDataBlockConfig : System.IComparable
    {
		public string Name  { get; set; } = "";
		public string ActiveFileName  { get; set; } = "";

		virtual public int CompareTo(object obj)
		{
			if(obj == null) 
			{
				return 1;
			}
			FlashDataBlockConfig s = obj as FlashDataBlockConfig;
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
			if((r = this.ActiveFileName.CompareTo(s.ActiveFileName)) != 0)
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
