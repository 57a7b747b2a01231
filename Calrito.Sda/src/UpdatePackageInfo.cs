/*
 * Orders update package descriptions by Name, Version, Architecture, OperatingSystem, Mandatory,
 * URL and Path, returning -1, 0 or 1 at the first field that differs.
 */
using System;

namespace Calrito.Sda
{
    public class  UpdatePackageInfo : System.IComparable
    {
		public string Name  { get; set; } = "";
		public string Version  { get; set; } = "";
		public string Architecture  { get; set; } = "";
		public string OperatingSystem  { get; set; } = "";
		public string URL  { get; set; } = "";
		public string Path  { get; set; } = "";
		public bool Mandatory  { get; set; }

		virtual public int CompareTo(object obj)
		{
			if(obj == null) 
			{
				return 1;
			}
			UpdatePackageInfo s = obj as UpdatePackageInfo;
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
			// Version is a string compared as text, not as a version number, so "1.10" sorts
			// before "1.9".
			if((r = this.Version.CompareTo(s.Version)) != 0)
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
			if((r = this.Architecture.CompareTo(s.Architecture)) != 0)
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
			if((r = this.OperatingSystem.CompareTo(s.OperatingSystem)) != 0)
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
			// With identical name, version and platform fields, a non-mandatory package sorts
			// before a mandatory one because false orders before true; URL and Path only break
			// ties after that.
			if((r = this.Mandatory.CompareTo(s.Mandatory)) != 0)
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
			if((r = this.URL.CompareTo(s.URL)) != 0)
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
			return 0;
		}
    }
}
