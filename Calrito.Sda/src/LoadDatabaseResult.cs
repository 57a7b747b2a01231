/*
 * Orders database-load outcomes by Path, then Success, then the Error record, returning -1, 0 or
 * 1.
 */
using System;

namespace Calrito.Sda
{
    public class  LoadDatabaseResult : System.IComparable
    {
		public string Path  { get; set; } = "";
		public bool Success  { get; set; }
		public SdaError Error  { get; set; }

		virtual public int CompareTo(object obj)
		{
			if(obj == null) 
			{
				return 1;
			}
			LoadDatabaseResult s = obj as LoadDatabaseResult;
			if(s == null)
			{
				throw new Exception("Cannot compare these items!");
			}
			int r;
			if((r = this.Path.CompareTo(s.Path)) != 0)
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
			// With equal paths, a failed result (Success false) sorts before a successful one,
			// since false orders before true.
			if((r = this.Success.CompareTo(s.Success)) != 0)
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
			// A null Error sorts before a present one; when both exist, SdaError's own CompareTo
			// decides.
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
