/*
 * Carries a variant name, an execution state, a target, an optional error and an array of
 * ParameterResult identification values, and orders instances by comparing those fields in that
 * sequence. The first difference decides, and the method itself returns only -1, 0 or 1. Each
 * ParameterResult element is ordered by its own CompareTo, which recurses into nested parameters.
 */
using System; 
namespace Calrito.Sda
{
using System;

public class IdentValuesResult : IComparable
{        
	public string Variant { get; set; } = "";
	public ExecutionState ExecutionState { get; set; }
	public string Target { get; set; } = "";
	public SdaError Error { get; set; }
	public ParameterResult[] IdentificationValues { get; set; }
	
    public virtual int CompareTo(object obj)
    {
        // Null sorts below any instance. A non-null object of another type throws rather than
        // returning an order.
        if (obj == null) return 1;
        IdentValuesResult otherObject = obj as IdentValuesResult;
        if (otherObject == null)
        {
          throw new Exception("Cannot compare these items!");
        }
        int tmp;
        // Variant is the primary key here, whereas CodingResult starts with its array. Math.Sign
        // clamps the culture-sensitive string result, so "a" against "b" gives -1.
        tmp = Math.Sign(Variant.CompareTo(otherObject.Variant));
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
        tmp = ExecutionState.CompareTo(otherObject.ExecutionState);
        // Only an exact -1 or 1 from a nested CompareTo stops the walk. Every other value counts
        // as a tie.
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
        // A null Error sorts before a non-null one. When both are null, comparison continues with
        // the identification values.
        if (Error != null)
        {
            if (otherObject.Error == null)
            {
                return 1;
            }
            tmp = Error.CompareTo(otherObject.Error);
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
            if (otherObject.Error != null)
            {
                return -1;
            }
        }
        // Identification values are compared last: null before non-null, a shorter array before a
        // longer one, then pairwise by ParameterResult.CompareTo. A null element on this side
        // throws NullReferenceException.
        if (IdentificationValues != null)
        {
            if (otherObject.IdentificationValues == null)
            {
                return 1;
            }
            int count;
            count = IdentificationValues.Length;
            tmp = count.CompareTo(otherObject.IdentificationValues.Length);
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
            for (int i = 0; i < IdentificationValues.Length; i++)
            {
                tmp = IdentificationValues[i].CompareTo(otherObject.IdentificationValues[i]);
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
            if (otherObject.IdentificationValues != null)
            {
                return -1;
            }
        }
        // Reached only when every compared field ties.
        return 0;
    }
}
}
