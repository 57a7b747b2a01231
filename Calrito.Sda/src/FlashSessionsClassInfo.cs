/*
 * Extends NamedItem's ordering by comparing the Error field once the base comparison reports
 * equality.
 */
using System;

namespace Calrito.Sda
{
    public class FlashSessionsClassInfo : NamedItem, IComparable
    {
		public SdaError Error  { get; set; }

		override public int CompareTo(object obj)
		{
			if(obj == null) 
			{
				return 1;
			}
			int r;
			// The base comparison runs before the type check, so the exception below is only
			// reached when NamedItem's CompareTo returns 0.
			if((r = base.CompareTo(obj)) != 0)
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
			FlashSessionsClassInfo s = obj as FlashSessionsClassInfo;
			if(s == null)
			{
				throw new Exception("Cannot compare these items!");
			}
			// A null Error sorts before a present one.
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
			return 0;
		}
    }
}
