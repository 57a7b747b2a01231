using System;

namespace Calrito.Sda
{
	/// <summary>
	/// Contains information about an ECU in an order list, independent of the order criteria
	/// </summary>
	public class EcuLogicalLink : IComparable
	{
		/// <summary>
		/// Gets or sets the name of an ECU.
		/// </summary>
		public string Name { get; set; } = "";
		/// <summary>
		/// Gets or sets the location access key
		/// </summary>
		public string LocationAccessKey { get; set; } = "";

		#region // Methods

		/// <summary>
		/// The default sort implementation.
		/// </summary>
		/// <param name="obj">The compare to object.</param>
		/// <returns></returns>
		/// <exception cref="System.Exception">Cannot compare these items!;</exception>
		public virtual int CompareTo(object obj)
		{
			// Any instance sorts after null.
			if (obj == null)
			{
				return 1;
			}

			var other = obj as EcuLogicalLink;
			if (other == null)
			{
				throw new Exception("Cannot compare these items!");
			}

			int result;

			// Name decides first. LocationAccessKey only breaks ties between links with the same
			// name.
			result = Math.Sign(this.Name.CompareTo(other.Name));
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

			result = Math.Sign(this.LocationAccessKey.CompareTo(other.LocationAccessKey));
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

	/// <summary>
	/// Contains information about an ECUGroup or ECU in an order list
	/// </summary>
	public class EcuOrderItem : IComparable
	{
		/// <summary>
		/// Gets or sets the name of the order item.
		/// </summary>
		public string Name { get; set; } = "";

		/// <summary>
		/// Gets or sets the order item type. Either an ecu or an ecu group is set
		/// </summary>
		public EcuOrderItemType Type { get; set; }

		/// <summary>
		/// Each ecu order group ecu must have at least two logical links. Both of them must resolve to the same EcuPhysSendRcv. Typically the first one is a physical logical link. The second on is a functional logical link. All other logical links are additional alias names
		/// OrderItemType Ecu has a list of logical links
		/// OrderItemType Group has exactly one logical link. The name is stored in item Name
		/// </summary>
		public EcuLogicalLink[] LogicalLinks { get; set; }

		/// <summary>
		/// Gets or sets the target ID
		/// </summary>
		public string TargetId { get; set; } = "";

		/// <summary>
		/// Gets or sets a list of child order items
		/// |XSDAttribute| xs:maxOccurs = "unbounded"
		/// </summary>
		public EcuOrderItem[] Items { get; set; }

		/// <summary>
		/// Gets or sets the ECU group mode
		/// </summary>
		public EcuOrderGroupMode Mode { get; set; }

		/// <summary>
		/// Gets or sets the parallel limit.
		/// </summary>
		public uint ParallelLimit { get; set; }

		/// <summary>
		/// Gets or sets a flag whether the physical protocol is LIN.
		/// </summary>
		public bool IsLin { get; set; } = false;

		#region // Methods

		/// <summary>
		/// The default sort implementation.
		/// </summary>
		/// <param name="obj">The compare to object.</param>
		/// <returns></returns>
		/// <exception cref="System.Exception">Cannot compare these items!;</exception>
		public virtual int CompareTo(object obj)
		{
			// Any instance sorts after null.
			if (obj == null)
			{
				return 1;
			}

			var other = obj as EcuOrderItem;
			if (other == null)
			{
				throw new Exception("Cannot compare these items!");
			}

			int result;

			result = Math.Sign(this.Name.CompareTo(other.Name));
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

			// Enum comparison uses the underlying numeric value.
			result = this.Type.CompareTo(other.Type);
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

			// A null link list sorts before any list, empty included. The shorter list sorts
			// first, before any link is compared.
			if (this.LogicalLinks == null)
			{
				if (other.LogicalLinks != null)
				{
					return -1;
				}
			}
			else
			{
				if (other.LogicalLinks == null)
				{
					return 1;
				}

				result = this.LogicalLinks.Length.CompareTo(other.LogicalLinks.Length);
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

				// Links compare pairwise in array order, so the same links listed in a different
				// sequence do not tie.
				for (int i = 0; i < this.LogicalLinks.Length; i++)
				{
					result = this.LogicalLinks[i].CompareTo(other.LogicalLinks[i]);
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

			result = Math.Sign(this.TargetId.CompareTo(other.TargetId));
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

			// Child items recurse through this same method, so a group compares its whole subtree
			// before Mode, ParallelLimit and IsLin are read.
			if (this.Items == null)
			{
				if (other.Items != null)
				{
					return -1;
				}
			}
			else
			{
				if (other.Items == null)
				{
					return 1;
				}

				result = this.Items.Length.CompareTo(other.Items.Length);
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

				for (int i = 0; i < this.Items.Length; i++)
				{
					result = this.Items[i].CompareTo(other.Items[i]);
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

			result = this.Mode.CompareTo(other.Mode);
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

			// Plain numeric order; 0, the default, sorts first.
			result = this.ParallelLimit.CompareTo(other.ParallelLimit);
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

			// false sorts before true, so a non-LIN item sorts before an otherwise equal LIN item.
			result = this.IsLin.CompareTo(other.IsLin);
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
