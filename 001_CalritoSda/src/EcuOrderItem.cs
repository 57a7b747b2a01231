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

			var __tmp = obj as EcuLogicalLink;
			if (__tmp == null)
			{
				throw new Exception("Cannot compare these items!");
			}

			int __res;

			// Name decides first. LocationAccessKey only breaks ties between links with the same
			// name.
			__res = Math.Sign(this.Name.CompareTo(__tmp.Name));
			if (__res != -1)
			{
				if (__res == 1)
				{
					return 1;
				}
			}
			else
			{
				return -1;
			}

			__res = Math.Sign(this.LocationAccessKey.CompareTo(__tmp.LocationAccessKey));
			if (__res != -1)
			{
				if (__res == 1)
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

			var __tmp = obj as EcuOrderItem;
			if (__tmp == null)
			{
				throw new Exception("Cannot compare these items!");
			}

			int __res;

			__res = Math.Sign(this.Name.CompareTo(__tmp.Name));
			if (__res != -1)
			{
				if (__res == 1)
				{
					return 1;
				}
			}
			else
			{
				return -1;
			}

			// Enum comparison uses the underlying numeric value.
			__res = this.Type.CompareTo(__tmp.Type);
			if (__res != -1)
			{
				if (__res == 1)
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
				if (__tmp.LogicalLinks != null)
				{
					return -1;
				}
			}
			else
			{
				if (__tmp.LogicalLinks == null)
				{
					return 1;
				}

				__res = this.LogicalLinks.Length.CompareTo(__tmp.LogicalLinks.Length);
				if (__res != -1)
				{
					if (__res == 1)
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
				for (int __i = 0; __i < this.LogicalLinks.Length; __i++)
				{
					__res = this.LogicalLinks[__i].CompareTo(__tmp.LogicalLinks[__i]);
					if (__res != -1)
					{
						if (__res == 1)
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

			__res = Math.Sign(this.TargetId.CompareTo(__tmp.TargetId));
			if (__res != -1)
			{
				if (__res == 1)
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
				if (__tmp.Items != null)
				{
					return -1;
				}
			}
			else
			{
				if (__tmp.Items == null)
				{
					return 1;
				}

				__res = this.Items.Length.CompareTo(__tmp.Items.Length);
				if (__res != -1)
				{
					if (__res == 1)
					{
						return 1;
					}
				}
				else
				{
					return -1;
				}

				for (int __i = 0; __i < this.Items.Length; __i++)
				{
					__res = this.Items[__i].CompareTo(__tmp.Items[__i]);
					if (__res != -1)
					{
						if (__res == 1)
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

			__res = this.Mode.CompareTo(__tmp.Mode);
			if (__res != -1)
			{
				if (__res == 1)
				{
					return 1;
				}
			}
			else
			{
				return -1;
			}

			// Plain numeric order; 0, the default, sorts first.
			__res = this.ParallelLimit.CompareTo(__tmp.ParallelLimit);
			if (__res != -1)
			{
				if (__res == 1)
				{
					return 1;
				}
			}
			else
			{
				return -1;
			}

			// false sorts before true, so a non-LIN item sorts before an otherwise equal LIN item.
			__res = this.IsLin.CompareTo(__tmp.IsLin);
			if (__res != -1)
			{
				if (__res == 1)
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
