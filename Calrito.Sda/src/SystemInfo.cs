/*
 * Orders device system descriptions using a fixed priority of fields: operating system,
 * architecture, COS version, device type, build number, OS version, serial number and OTX version.
 * Each step returns -1 or 1 at the first difference, so later fields only matter when every
 * earlier one is equal.
 */
using System;

namespace Calrito.Sda
{
    public class  SystemInfo : System.IComparable
    {
		public string CosVersion  { get; set; } = "";
		public string BuildNumber  { get; set; } = "";
		public string OperatingSystemVersion  { get; set; } = "";
		public string SerialNumber  { get; set; } = "";
		public string OtxVersion  { get; set; } = "";
		public OperatingSystemType OperatingSystem  { get; set; }
		public ArchitectureType Architecture  { get; set; }
		public HardwareType DeviceType  { get; set; }

		virtual public int CompareTo(object obj)
		{
			if(obj == null) 
			{
				return 1;
			}
			SystemInfo s = obj as SystemInfo;
			if(s == null)
			{
				throw new Exception("Cannot compare these items!");
			}
			int r;
			// The three type fields are enums and compare by underlying value; the string fields
			// compare as text, so version "10.0" sorts before "9.0".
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
			// CosVersion sits between the enum fields Architecture and DeviceType in the order, so
			// it outranks the device type.
			if((r = this.CosVersion.CompareTo(s.CosVersion)) != 0)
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
			if((r = this.DeviceType.CompareTo(s.DeviceType)) != 0)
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
			if((r = this.BuildNumber.CompareTo(s.BuildNumber)) != 0)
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
			if((r = this.OperatingSystemVersion.CompareTo(s.OperatingSystemVersion)) != 0)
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
			if((r = this.SerialNumber.CompareTo(s.SerialNumber)) != 0)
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
			if((r = this.OtxVersion.CompareTo(s.OtxVersion)) != 0)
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
