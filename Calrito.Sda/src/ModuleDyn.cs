using System;

namespace Calrito.Sda
{
	/// <summary>
	/// Contains dynamic information about a module. Some of the properties may not be available, if the information cannot be read from the device
	/// </summary>
	public class ModuleDyn : NamedItem, IComparable
	{
		/// <summary>
		/// Gets or sets the DoIP module representation of a module
		/// </summary>
		public DoIPModule DoIPModule { get; set; }

		/// <summary>
		/// Gets or sets a flag whether the device has a IP address, or is connected to an Ethernet in general
		/// </summary>
		public bool DoIPCapable { get; set; }

		/// <summary>
		/// Gets or sets the version.
		/// </summary>
		public string Version { get; set; } = "";

		/// <summary>
		/// Gets or sets the module type.
		/// </summary>
		public string Type { get; set; } = "";

		/// <summary>
		/// Gets or sets the serial number of the modul.
		/// </summary>
		public string SerialNumber { get; set; } = "";

		/// <summary>
		/// Gets or sets the vendor name.
		/// </summary>
		public string VendorName { get; set; } = "";

		/// <summary>
		/// Gets or sets the version number.
		/// </summary>
		public string VersionNumber { get; set; } = "";

		/// <summary>
		/// Gets or sets a list of child modules (GatewayModule only).
		/// 
		/// Represents the physical topology of a gateway base module or J2534 module. Only applies to innovative Gateway base modules (CS2MA) and J2534 Devices (over API-direct at the time of writing).<para/> 
		/// 
		/// A CS2MA provides a child module for each different gateway module installed on it. On the other hand, J2534 devices provide a connection point in addition to each of their child modules (see Figure below).<para/>
		/// 
		/// This function is to be used as follows for each gateway base module:<para/>
		/// 
		/// 1. Query the children with the MDynGetChildList function<para/>
		/// 
		/// 2. Connect to a child with the ModuleConnect function (optional)<para/>
		/// 
		/// 3. Read each child’s properties with ModuleDynRead function (recursive)
		/// </summary>
		public ModuleDyn[] ChildModules { get; set; }

		/// <summary>
		/// Gets or sets the BrokerInfo if the module is a broker module.
		/// </summary>
		public BrokerInfo BrokerInfo { get; set; }

		/// <summary>
		/// Gets or sets the connection status.
		/// </summary>
		public bool Connected { get; set; } = false;

		#region // Methods

		/// <summary>
		/// The default sort implementation.
		/// </summary>
		/// <param name="obj">The compare to object.</param>
		/// <returns></returns>
		/// <exception cref="System.Exception">Cannot compare these items!;</exception>
		public override int CompareTo(object obj)
		{
			// Any instance sorts after null.
			if (obj == null)
			{
				return 1;
			}

			// The inherited ordering decides first. The ModuleDyn type check follows it, so
			// another type derived from the base throws only when the inherited comparison ties.
			int result = base.CompareTo(obj);
			if (result != -1)
			{
				if (result == 1)
				{
					return 1;
				}
			}
			else
			{
				return -1;
			}

			var other = obj as ModuleDyn;
			if (other == null)
			{
				throw new Exception("Cannot compare these items!");
			}

			// Fields are compared in this fixed order, which differs from the declaration order:
			// Version comes first and VersionNumber last.
			result = Math.Sign(this.Version.CompareTo(other.Version));
			if (result != -1)
			{
				if (result == 1)
				{
					return 1;
				}
			}
			else
			{
				return -1;
			}

			// A missing DoIP module sorts before a present one. Two missing ones tie and move on
			// to DoIPCapable.
			if (this.DoIPModule == null)
			{
				if (other.DoIPModule != null)
				{
					return -1;
				}
			}
			else
			{
				if (other.DoIPModule == null)
				{
					return 1;
				}

				result = this.DoIPModule.CompareTo(other.DoIPModule);
				if (result != -1)
				{
					if (result == 1)
					{
						return 1;
					}
				}
				else
				{
					return -1;
				}
			}

			// false sorts before true, so a module without Ethernet sorts before an otherwise
			// equal capable one.
			result = this.DoIPCapable.CompareTo(other.DoIPCapable);
			if (result != -1)
			{
				if (result == 1)
				{
					return 1;
				}
			}
			else
			{
				return -1;
			}

			result = Math.Sign(this.Type.CompareTo(other.Type));
			if (result != -1)
			{
				if (result == 1)
				{
					return 1;
				}
			}
			else
			{
				return -1;
			}

			result = Math.Sign(this.SerialNumber.CompareTo(other.SerialNumber));
			if (result != -1)
			{
				if (result == 1)
				{
					return 1;
				}
			}
			else
			{
				return -1;
			}

			result = Math.Sign(this.VendorName.CompareTo(other.VendorName));
			if (result != -1)
			{
				if (result == 1)
				{
					return 1;
				}
			}
			else
			{
				return -1;
			}

			// A null child list sorts before any list, empty included. A shorter list sorts first
			// whatever it holds.
			if (this.ChildModules == null)
			{
				if (other.ChildModules != null)
				{
					return -1;
				}
			}
			else
			{
				if (other.ChildModules == null)
				{
					return 1;
				}

				result = this.ChildModules.Length.CompareTo(other.ChildModules.Length);
				if (result != -1)
				{
					if (result == 1)
					{
						return 1;
					}
				}
				else
				{
					return -1;
				}

				// Each child recurses through this method, so the whole topology below is compared
				// before BrokerInfo, Connected and VersionNumber are read.
				for (int i = 0; i < this.ChildModules.Length; i++)
				{
					result = this.ChildModules[i].CompareTo(other.ChildModules[i]);
					if (result != -1)
					{
						if (result == 1)
						{
							return 1;
						}
					}
					else
					{
						return -1;
					}
				}
			}

			// A missing broker info sorts before a present one.
			if (this.BrokerInfo == null)
			{
				if (other.BrokerInfo != null)
				{
					return -1;
				}
			}
			else
			{
				if (other.BrokerInfo == null)
				{
					return 1;
				}

				result = this.BrokerInfo.CompareTo(other.BrokerInfo);
				if (result != -1)
				{
					if (result == 1)
					{
						return 1;
					}
				}
				else
				{
					return -1;
				}
			}

			// A disconnected module sorts before an otherwise equal connected one.
			result = this.Connected.CompareTo(other.Connected);
			if (result != -1)
			{
				if (result == 1)
				{
					return 1;
				}
			}
			else
			{
				return -1;
			}

			result = Math.Sign(this.VersionNumber.CompareTo(other.VersionNumber));
			if (result != -1)
			{
				if (result == 1)
				{
					return 1;
				}
			}
			else
			{
				return -1;
			}

			return 0;
		}

		#endregion
	}
}
