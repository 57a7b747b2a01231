/*
 * Gathers the outcome of a quick test for one target and orders instances over most of their
 * fields. The outcome covers an error list, DTC results, identification values, coding, variant
 * identification, a clear-DTC result, additional service results, vehicle data, and pre- and
 * post-action results. CompareTo visits fields in a fixed sequence that differs from declaration
 * order: execution state, errors, target, the six nested results, UsedTime, additional services,
 * EcuRunState, the location and ECU strings, VehicleData, then pre- and post-action results.
 * Nested results delegate to their own CompareTo, so the whole tree is compared depth-first.
 * ExecutionTime is not compared.
 */
using System; 
namespace Calrito.Sda
{
using System;

public class QuickTestResult : IComparable
{        
	public string Target { get; set; } = "";
	public ExecutionState ExecutionState { get; set; }
	public SdaError[] Errors { get; set; }
	public string LocationName { get; set; } = "";
	public string EcuName { get; set; } = "";
	public string LocationAccessKey { get; set; } = "";
	public ReadDtcResult CurrentDtcResult { get; set; }
	public IdentValuesResult IdentValuesResult { get; set; }
	public SupportedDtcResult SupportedDtcResult { get; set; }
	public CodingResult CodingResult { get; set; }
	public VariantIdentResult VariantIdentResult { get; set; }
	public ClearDtcResult ClearAllDtcsResult { get; set; }
	public uint UsedTime { get; set; }
	public ServiceResult[] AdditionalServicesResult { get; set; }
	public QuickTestEcuRunState EcuRunState { get; set; }
	public ulong ExecutionTime { get; set; }
	public VehicleData VehicleData { get; set; }
	public ServiceResult[] PreActionResults { get; set; }
	public ServiceResult[] PostActionResults { get; set; }
	
    public virtual int CompareTo(object obj)
    {
        // A null argument sorts lower. A non-QuickTestResult throws instead of being ordered.
        if (obj == null) return 1;
        QuickTestResult otherObject = obj as QuickTestResult;
        if (otherObject == null)
        {
          throw new Exception("Cannot compare these items!");
        }
        int tmp;
        // ExecutionState is the primary key, so results with different states are ordered by state
        // before any error or target is looked at.
        tmp = ExecutionState.CompareTo(otherObject.ExecutionState);
        if (tmp != -1)
        {
            if (1 == tmp)
            {
                return 1;
            }
        }
        else
        {
            return -1;
        }
        // Errors order null, then by length, then element by element. A null array sorts before an
        // empty one because the null check comes before the length check.
        if (Errors != null)
        {
            if (otherObject.Errors == null)
            {
                return 1;
            }
            int count;
            count = Errors.Length;
            tmp = count.CompareTo(otherObject.Errors.Length);
            if (tmp != -1)
            {
                if (1 == tmp)
                {
                    return 1;
                }
            }
            else
            {
                return -1;
            }
            for (int i = 0; i < Errors.Length; i++)
            {
                // Each SdaError is ordered by its own CompareTo. A null entry in this instance's
                // array throws NullReferenceException.
                tmp = Errors[i].CompareTo(otherObject.Errors[i]);
                if (tmp != -1)
                {
                    if (1 == tmp)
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
        else
        {
            if (otherObject.Errors != null)
            {
                return -1;
            }
        }
        // Target is compared culture-sensitively and clamped with Math.Sign. A Target set to null
        // on this instance throws.
        tmp = Math.Sign(Target.CompareTo(otherObject.Target));
        if (tmp != -1)
        {
            if (1 == tmp)
            {
                return 1;
            }
        }
        else
        {
            return -1;
        }
        // Each of the six nested results follows the same pattern: missing before present, two
        // missing tie, and two present delegate. For example, a result with only IdentValuesResult
        // set compares as -1 against one with only CurrentDtcResult set, because CurrentDtcResult
        // is checked first and null sorts lower.
        if (CurrentDtcResult != null)
        {
            if (otherObject.CurrentDtcResult == null)
            {
                return 1;
            }
            tmp = CurrentDtcResult.CompareTo(otherObject.CurrentDtcResult);
            if (tmp != -1)
            {
                if (1 == tmp)
                {
                    return 1;
                }
            }
            else
            {
                return -1;
            }
        }
        else
        {
            if (otherObject.CurrentDtcResult != null)
            {
                return -1;
            }
        }
        if (IdentValuesResult != null)
        {
            if (otherObject.IdentValuesResult == null)
            {
                return 1;
            }
            // This delegates to IdentValuesResult.CompareTo, which compares Variant first and then
            // recurses into its ParameterResult values.
            tmp = IdentValuesResult.CompareTo(otherObject.IdentValuesResult);
            if (tmp != -1)
            {
                if (1 == tmp)
                {
                    return 1;
                }
            }
            else
            {
                return -1;
            }
        }
        else
        {
            if (otherObject.IdentValuesResult != null)
            {
                return -1;
            }
        }
        if (SupportedDtcResult != null)
        {
            if (otherObject.SupportedDtcResult == null)
            {
                return 1;
            }
            tmp = SupportedDtcResult.CompareTo(otherObject.SupportedDtcResult);
            if (tmp != -1)
            {
                if (1 == tmp)
                {
                    return 1;
                }
            }
            else
            {
                return -1;
            }
        }
        else
        {
            if (otherObject.SupportedDtcResult != null)
            {
                return -1;
            }
        }
        if (CodingResult != null)
        {
            if (otherObject.CodingResult == null)
            {
                return 1;
            }
            // This delegates to CodingResult.CompareTo, which starts with its CodingStrings array
            // and only then looks at Error and ExecutionState.
            tmp = CodingResult.CompareTo(otherObject.CodingResult);
            if (tmp != -1)
            {
                if (1 == tmp)
                {
                    return 1;
                }
            }
            else
            {
                return -1;
            }
        }
        else
        {
            if (otherObject.CodingResult != null)
            {
                return -1;
            }
        }
        if (VariantIdentResult != null)
        {
            if (otherObject.VariantIdentResult == null)
            {
                return 1;
            }
            tmp = VariantIdentResult.CompareTo(otherObject.VariantIdentResult);
            if (tmp != -1)
            {
                if (1 == tmp)
                {
                    return 1;
                }
            }
            else
            {
                return -1;
            }
        }
        else
        {
            if (otherObject.VariantIdentResult != null)
            {
                return -1;
            }
        }
        if (ClearAllDtcsResult != null)
        {
            if (otherObject.ClearAllDtcsResult == null)
            {
                return 1;
            }
            tmp = ClearAllDtcsResult.CompareTo(otherObject.ClearAllDtcsResult);
            if (tmp != -1)
            {
                if (1 == tmp)
                {
                    return 1;
                }
            }
            else
            {
                return -1;
            }
        }
        else
        {
            if (otherObject.ClearAllDtcsResult != null)
            {
                return -1;
            }
        }
        // UsedTime is compared as an unsigned number, so 0 against 120 gives -1. It ranks above
        // EcuRunState and all the name strings.
        tmp = UsedTime.CompareTo(otherObject.UsedTime);
        if (tmp != -1)
        {
            if (1 == tmp)
            {
                return 1;
            }
        }
        else
        {
            return -1;
        }
        // Additional service results order null, then by length, then pairwise by
        // ServiceResult.CompareTo. A difference here outranks any difference in EcuRunState or the
        // names below.
        if (AdditionalServicesResult != null)
        {
            if (otherObject.AdditionalServicesResult == null)
            {
                return 1;
            }
            int count;
            count = AdditionalServicesResult.Length;
            tmp = count.CompareTo(otherObject.AdditionalServicesResult.Length);
            if (tmp != -1)
            {
                if (1 == tmp)
                {
                    return 1;
                }
            }
            else
            {
                return -1;
            }
            for (int i = 0; i < AdditionalServicesResult.Length; i++)
            {
                tmp = AdditionalServicesResult[i].CompareTo(otherObject.AdditionalServicesResult[i]);
                if (tmp != -1)
                {
                    if (1 == tmp)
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
        else
        {
            if (otherObject.AdditionalServicesResult != null)
            {
                return -1;
            }
        }
        // EcuRunState is only reached when every earlier field, including all nested results,
        // ties.
        tmp = EcuRunState.CompareTo(otherObject.EcuRunState);
        if (tmp != -1)
        {
            if (1 == tmp)
            {
                return 1;
            }
        }
        else
        {
            return -1;
        }
        // LocationName, EcuName and LocationAccessKey are compared in that order, each
        // culture-sensitively and clamped with Math.Sign. Any of them set to null on this instance
        // throws here.
        tmp = Math.Sign(LocationName.CompareTo(otherObject.LocationName));
        if (tmp != -1)
        {
            if (1 == tmp)
            {
                return 1;
            }
        }
        else
        {
            return -1;
        }
        tmp = Math.Sign(EcuName.CompareTo(otherObject.EcuName));
        if (tmp != -1)
        {
            if (1 == tmp)
            {
                return 1;
            }
        }
        else
        {
            return -1;
        }
        tmp = Math.Sign(LocationAccessKey.CompareTo(otherObject.LocationAccessKey));
        if (tmp != -1)
        {
            if (1 == tmp)
            {
                return 1;
            }
        }
        else
        {
            return -1;
        }
        // VehicleData follows the missing-before-present rule and otherwise uses its own ordering.
        if (VehicleData != null)
        {
            if (otherObject.VehicleData == null)
            {
                return 1;
            }
            tmp = VehicleData.CompareTo(otherObject.VehicleData);
            if (tmp != -1)
            {
                if (1 == tmp)
                {
                    return 1;
                }
            }
            else
            {
                return -1;
            }
        }
        else
        {
            if (otherObject.VehicleData != null)
            {
                return -1;
            }
        }
        // The pre-action and post-action arrays close the comparison with the same null, length
        // and element order. A difference in PreActionResults wins even when PostActionResults
        // differ too.
        if (PreActionResults != null)
        {
            if (otherObject.PreActionResults == null)
            {
                return 1;
            }
            int count;
            count = PreActionResults.Length;
            tmp = count.CompareTo(otherObject.PreActionResults.Length);
            if (tmp != -1)
            {
                if (1 == tmp)
                {
                    return 1;
                }
            }
            else
            {
                return -1;
            }
            for (int i = 0; i < PreActionResults.Length; i++)
            {
                tmp = PreActionResults[i].CompareTo(otherObject.PreActionResults[i]);
                if (tmp != -1)
                {
                    if (1 == tmp)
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
        else
        {
            if (otherObject.PreActionResults != null)
            {
                return -1;
            }
        }
        if (PostActionResults != null)
        {
            if (otherObject.PostActionResults == null)
            {
                return 1;
            }
            int count;
            count = PostActionResults.Length;
            tmp = count.CompareTo(otherObject.PostActionResults.Length);
            if (tmp != -1)
            {
                if (1 == tmp)
                {
                    return 1;
                }
            }
            else
            {
                return -1;
            }
            for (int i = 0; i < PostActionResults.Length; i++)
            {
                tmp = PostActionResults[i].CompareTo(otherObject.PostActionResults[i]);
                if (tmp != -1)
                {
                    if (1 == tmp)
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
        else
        {
            if (otherObject.PostActionResults != null)
            {
                return -1;
            }
        }
        // A 0 here means equal for sorting, not that every property matches.
        return 0;
    }
}
}
