/*
 * Orders the outcome of a vehicle update run for one target and ECU. The comparison walks a fixed
 * field order: execution state, the Errors array, Target, EcuName, the flash, pre-flash and
 * post-flash result arrays, AccessKey, Finished, UsedTime, the variant identification result, the
 * coding-related arrays and finally ExecutionStage. Scalars compare directly, nested records
 * through their own CompareTo, and each array by null, then length, then elements. The first
 * difference ends the comparison with -1 or 1.
 */
using System;

namespace Calrito.Sda
{
    public class  UpdateVehicleResult : System.IComparable
    {
		public string Target  { get; set; } = "";
		public string EcuName  { get; set; } = "";
		public ExecutionState ExecutionState  { get; set; }
		public SdaError[] Errors  { get; set; }
		public FlashResult[] FlashResults  { get; set; }
		public ServiceResult[] PreFlashResults  { get; set; }
		public ServiceResult[] PostFlashResults  { get; set; }
		public string AccessKey  { get; set; } = "";
		public bool Finished  { get; set; } = true;
		public uint UsedTime  { get; set; }
		public VariantIdentResult VariantIdentResult  { get; set; }
		public ServiceResult[] PreCodingResults  { get; set; }
		public ServiceResult[] PostCodingResults  { get; set; }
		public ConfigRecord[] CodingResults  { get; set; }
		/// <summary>
		/// ExecutionTime and the three progress fields are never read by CompareTo, so results that
		/// differ only in timing or progress compare as equal.
		/// </summary>
		public ulong ExecutionTime { get; set; }
		public ushort progressFlashing { get; set; }
		public ushort progressCoding { get; set; }
		public ushort progressVerification { get; set; }
		public VehicleUpdateExecutionStage ExecutionStage  { get; set; }

		virtual public int CompareTo(object obj)
		{
			if(obj == null) 
			{
				return 1;
			}
			UpdateVehicleResult s = obj as UpdateVehicleResult;
			if(s == null)
			{
				throw new Exception("Cannot compare these items!");
			}
			int r;
			// ExecutionState is compared first, so results group by state before target or ECU
			// name; as an enum it compares by underlying value.
			if((r = this.ExecutionState.CompareTo(s.ExecutionState)) != 0)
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
			// Errors is checked before Target, so two results for different targets are ordered by
			// their error lists first; null sorts before any array, even an empty one.
			if(this.Errors == null)
			{
				if(s.Errors != null)
				{
					return -1;
				}
			}
			else
			{
				if(s.Errors == null)
				{
					return 1;
				}
				// Lengths decide before content: a result with 1 error sorts before one with 2,
				// whatever those errors hold.
				if((r = this.Errors.Length.CompareTo(s.Errors.Length)) != 0)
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
				// Equal-length arrays are compared pairwise through SdaError.CompareTo, stopping
				// at the first pair that differs.
				for(int i=0;i<this.Errors.Length;i++)
				{
					if((r = this.Errors[i].CompareTo(s.Errors[i])) != 0)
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
			if((r = this.Target.CompareTo(s.Target)) != 0)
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
			if((r = this.EcuName.CompareTo(s.EcuName)) != 0)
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
			// The flash, pre-flash and post-flash arrays repeat the same null, length, element
			// sequence in that order; a later array is only reached when every earlier field is
			// equal.
			if(this.FlashResults == null)
			{
				if(s.FlashResults != null)
				{
					return -1;
				}
			}
			else
			{
				if(s.FlashResults == null)
				{
					return 1;
				}
				if((r = this.FlashResults.Length.CompareTo(s.FlashResults.Length)) != 0)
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
				for(int i=0;i<this.FlashResults.Length;i++)
				{
					if((r = this.FlashResults[i].CompareTo(s.FlashResults[i])) != 0)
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
			if(this.PreFlashResults == null)
			{
				if(s.PreFlashResults != null)
				{
					return -1;
				}
			}
			else
			{
				if(s.PreFlashResults == null)
				{
					return 1;
				}
				if((r = this.PreFlashResults.Length.CompareTo(s.PreFlashResults.Length)) != 0)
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
				for(int i=0;i<this.PreFlashResults.Length;i++)
				{
					if((r = this.PreFlashResults[i].CompareTo(s.PreFlashResults[i])) != 0)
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
			if(this.PostFlashResults == null)
			{
				if(s.PostFlashResults != null)
				{
					return -1;
				}
			}
			else
			{
				if(s.PostFlashResults == null)
				{
					return 1;
				}
				if((r = this.PostFlashResults.Length.CompareTo(s.PostFlashResults.Length)) != 0)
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
				for(int i=0;i<this.PostFlashResults.Length;i++)
				{
					if((r = this.PostFlashResults[i].CompareTo(s.PostFlashResults[i])) != 0)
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
			// AccessKey compares as text before the Finished flag.
			if((r = this.AccessKey.CompareTo(s.AccessKey)) != 0)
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
			// Finished defaults to true, and since false orders before true an unfinished result
			// sorts first when earlier fields match.
			if((r = this.Finished.CompareTo(s.Finished)) != 0)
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
			// UsedTime compares as an unsigned number, for example 30 against 45 yields -1.
			if((r = this.UsedTime.CompareTo(s.UsedTime)) != 0)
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
			// A null VariantIdentResult sorts before a present one; two nulls fall through to the
			// coding arrays.
			if(this.VariantIdentResult == null)
			{
				if(s.VariantIdentResult != null)
				{
					return -1;
				}
			}
			else
			{
				if(s.VariantIdentResult == null)
				{
					return 1;
				}
				if((r = this.VariantIdentResult.CompareTo(s.VariantIdentResult)) != 0)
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
			// PreCodingResults, PostCodingResults and CodingResults follow the same array rule;
			// CodingResults holds ConfigRecord elements, so its element order comes from that
			// type's CompareTo.
			if(this.PreCodingResults == null)
			{
				if(s.PreCodingResults != null)
				{
					return -1;
				}
			}
			else
			{
				if(s.PreCodingResults == null)
				{
					return 1;
				}
				if((r = this.PreCodingResults.Length.CompareTo(s.PreCodingResults.Length)) != 0)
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
				for(int i=0;i<this.PreCodingResults.Length;i++)
				{
					if((r = this.PreCodingResults[i].CompareTo(s.PreCodingResults[i])) != 0)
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
			if(this.PostCodingResults == null)
			{
				if(s.PostCodingResults != null)
				{
					return -1;
				}
			}
			else
			{
				if(s.PostCodingResults == null)
				{
					return 1;
				}
				if((r = this.PostCodingResults.Length.CompareTo(s.PostCodingResults.Length)) != 0)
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
				for(int i=0;i<this.PostCodingResults.Length;i++)
				{
					if((r = this.PostCodingResults[i].CompareTo(s.PostCodingResults[i])) != 0)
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
			if(this.CodingResults == null)
			{
				if(s.CodingResults != null)
				{
					return -1;
				}
			}
			else
			{
				if(s.CodingResults == null)
				{
					return 1;
				}
				if((r = this.CodingResults.Length.CompareTo(s.CodingResults.Length)) != 0)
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
				for(int i=0;i<this.CodingResults.Length;i++)
				{
					if((r = this.CodingResults[i].CompareTo(s.CodingResults[i])) != 0)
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
			// ExecutionStage is the final tie-breaker and compares by enum underlying value; equal
			// stages mean the results compare as 0.
			if((r = this.ExecutionStage.CompareTo(s.ExecutionStage)) != 0)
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
