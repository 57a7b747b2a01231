/*
 * Carries a target, an array of CodingString items, an optional SdaError and an execution state,
 * and orders instances by those fields. CompareTo checks CodingStrings, then Error, then
 * ExecutionState, then Target, and the first field that differs decides. The method itself only
 * ever returns -1, 0 or 1.
 */
using System; 
namespace Calrito.Sda
{
using System;

public class CodingResult : IComparable
{        
	public string Target { get; set; } = "";
	public CodingString[] CodingStrings { get; set; }
	public SdaError Error { get; set; }
	public ExecutionState ExecutionState { get; set; }
	
    public virtual int CompareTo(object obj)
    {
        // A null argument sorts before any instance. Any non-null object that is not a
        // CodingResult throws instead of being compared.
        if (obj == null) return 1;
        CodingResult otherObject = obj as CodingResult;
        if (otherObject == null)
        {
          throw new Exception("Cannot compare these items!");
        }
        int tmp;
        // Arrays order null first, then by length, then element by element. For example, lengths 2
        // and 3 give -1 without looking at any element. A null element in this instance's array
        // throws NullReferenceException when it is reached.
        if (CodingStrings != null)
        {
            if (otherObject.CodingStrings == null)
            {
                return 1;
            }
            int count;
            count = CodingStrings.Length;
            tmp = count.CompareTo(otherObject.CodingStrings.Length);
            // Only an exact -1 or 1 ends the comparison. A 0, or any other value a nested
            // CompareTo returns, moves on to the next field.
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
            for (int i = 0; i < CodingStrings.Length; i++)
            {
                tmp = CodingStrings[i].CompareTo(otherObject.CodingStrings[i]);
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
            if (otherObject.CodingStrings != null)
            {
                return -1;
            }
        }
        // A missing Error sorts before a present one, and two missing errors tie and fall through
        // to ExecutionState.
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
        // string.CompareTo is culture-sensitive and may return any magnitude, so Math.Sign folds
        // it to -1, 0 or 1 for the checks below. A Target set to null throws here.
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
        return 0;
    }
}
}
