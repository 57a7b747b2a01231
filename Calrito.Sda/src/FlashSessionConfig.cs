/*
 * Orders flash session settings by their DataBlocks array first and only then by Name, reusing
 * FlashDataBlockConfig's ordering for each element.
 */
using System;

namespace Calrito.Sda
{
    public class  FlashSessionConfig : System.IComparable
    {
		public string Name  { get; set; } = "";
		public FlashDataBlockConfig[] DataBlocks  { get; set; }

		virtual public int CompareTo(object obj)
		{
			if(obj == null) 
			{
				return 1;
			}
			FlashSessionConfig s = obj as FlashSessionConfig;
			if(s == null)
			{
				throw new Exception("Cannot compare these items!");
			}
			int r;
			// A null array sorts before a present one, and a shorter array before a longer one, so
			// a session with 1 block sorts before one with 3 blocks whatever their names.
			if(this.DataBlocks == null)
			{
				if(s.DataBlocks != null)
				{
					return -1;
				}
			}
			else
			{
				if(s.DataBlocks == null)
				{
					return 1;
				}
				if((r = this.DataBlocks.Length.CompareTo(s.DataBlocks.Length)) != 0)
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
				for(int i=0;i<this.DataBlocks.Length;i++)
				{
					if((r = this.DataBlocks[i].CompareTo(s.DataBlocks[i])) != 0)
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
