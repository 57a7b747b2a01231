using System;

namespace Calrito.Sda
{
	/// <summary>
	/// Matching criteria for target routing actuator (e.g.: DoIP gateway ECU)<para/>
	/// 
	/// Unification of configuration database attributes:
	/// 
	///     <c>Description</c>	$56DE.PHYSICAL_ADDRESS$ 
	///     <para/>
	///     
	///     <c>Handling</c>	Mandatory
	///     <para/>
	///     
	///     <c>Data format</c>	{0-9}{A-F}{a-f}	The data format is based on the HEX format (base 16) so that A-F equals 10-15. E.g.: 0x001E.
	///     <para/>
	///     
	///     <c>Example</c>	XEHB - $001E
	///     <para/>
	///     
	///     <c>Comment</c>	Physical address name is aligned to vehicle manufacturer naming convention. Every vehicle manufacturer may use other names for physical addresses.
	///     <para/>
	///     
	///     <c>Description</c>	$5731 IP_ADDRESS$
	///     <para/>
	///     
	///     <c>Handling</c>	Optional
	///     <para/>
	///     
	///     <c>Data format</c>	(0-255).(0-255).(0-255).(0-255)
	///     <para/>
	///     
	///     <c>Example</c>	192.168.3.3
	///     <para/>
	///     
	///     <c>Comment</c>	IP address name is aligned to vehicle manufacturer naming convention. Every vehicle manufacturer may use other names for IP addresses.
	///     <para/>
	/// </summary>
	public class DoIPNode : IComparable
	{
		/// <summary>
		/// Gets or sets the logical address of the ECU for DoIP Routing Activation.<para/>
		/// 
		/// Obtain the logical address from the odx data due to this logical address is the same as a component’s description attribute within the Gateway specification list with following syntax ($6269 logicalAddress$)
		/// </summary>
		public string LogicalAddress { get; set; } = "";

		/// <summary>
		/// Gets or sets the IP adress of the DoIP Gateway.
		/// </summary>
		public string IpAddress { get; set; } = "";

		/// <summary>
		/// Gets or sets theVIN
		/// </summary>
		public string Vin { get; set; } = "";

		/// <summary>
		/// Gets or sets the Entity ID
		/// </summary>
		public string EntityId { get; set; } = "";

		/// <summary>
		/// Gets or sets the GID:
		/// </summary>
		public string GroupId { get; set; } = "";

		#region // Methods

		/// <summary>
		/// The default sort implementation.
		/// </summary>
		/// <param name="obj">The compare to object.</param>
		/// <returns></returns>
		/// <exception cref="System.Exception">Cannot compare these items!;</exception>
		public virtual int CompareTo(object obj)
		{
			// Any instance sorts after null; an argument of another type throws.
			if (obj == null)
			{
				return 1;
			}

			var other = obj as DoIPNode;
			if (other == null)
			{
				throw new Exception("Cannot compare these items!");
			}

			int result;

			// The logical address is compared as text, not as a number, so "0x1E" and "0x001E"
			// differ, and "0x001E" sorts first.
			result = this.LogicalAddress.CompareTo(other.LogicalAddress);
			if (result >= 0)
			{
				if (result > 0)
				{
					return 1;
				}
			}
			else
			{
				return -1;
			}

			result = Math.Sign(this.IpAddress.CompareTo(other.IpAddress));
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

			// VIN, entity ID and group ID only matter, in that order, when logical address and IP
			// address tie.
			result = Math.Sign(this.Vin.CompareTo(other.Vin));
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

			result = Math.Sign(this.EntityId.CompareTo(other.EntityId));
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

			result = Math.Sign(this.GroupId.CompareTo(other.GroupId));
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
