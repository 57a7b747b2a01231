/*
 * Orders vehicle identification records by VIN, ODO, VehicleReportNumber, ModelRange, ODOEcu and
 * ODOService, each compared as a string, returning -1, 0 or 1 at the first difference.
 */
using System;

namespace Calrito.Sda
{
    public class  VehicleData : System.IComparable
    {
		public string VIN  { get; set; } = "";
		public string ODO  { get; set; } = "";
		public string VehicleReportNumber  { get; set; } = "";
		public string ModelRange  { get; set; } = "";
		public string ODOEcu  { get; set; } = "";
		public string ODOService  { get; set; } = "";

		virtual public int CompareTo(object obj)
		{
			// A null argument sorts before this record; an argument that is not a VehicleData
			// throws.
			if(obj == null) 
			{
				return 1;
			}
			VehicleData s = obj as VehicleData;
			if(s == null)
			{
				throw new Exception("Cannot compare these items!");
			}
			int r;
			// VIN dominates the order; the remaining fields only separate records with the same
			// VIN.
			if((r = this.VIN.CompareTo(s.VIN)) != 0)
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
			// ODO and the other odometer fields are strings, so they compare as text: "950" sorts
			// after "1200" because '9' follows '1'.
			if((r = this.ODO.CompareTo(s.ODO)) != 0)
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
			if((r = this.VehicleReportNumber.CompareTo(s.VehicleReportNumber)) != 0)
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
			if((r = this.ModelRange.CompareTo(s.ModelRange)) != 0)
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
			if((r = this.ODOEcu.CompareTo(s.ODOEcu)) != 0)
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
			if((r = this.ODOService.CompareTo(s.ODOService)) != 0)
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
