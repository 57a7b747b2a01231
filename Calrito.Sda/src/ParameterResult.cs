/*
 * Describes one parameter value: its text, unit, types, coded and raw forms, range info and nested
 * child parameters. Instances are ordered by these fields. CompareTo first defers to the NamedItem
 * base comparison, then walks Value, Unit, Type, Parameters, Semantic, Error, CodedValue,
 * CodedType, RawValue and RangeInfo, stopping at the first difference. Nested Parameters are
 * compared by this same method, so a tree of results is ordered depth-first. Radix and McdType are
 * not part of the comparison, so results differing only there compare as 0.
 */
using System; 
namespace Calrito.Sda
{
using System;

public class ParameterResult : NamedItem, IComparable
{        
	public string Value { get; set; } = "";
	public string Unit { get; set; } = "";
	public DataType Type { get; set; }
	public ParameterResult[] Parameters { get; set; }
	public string Semantic { get; set; } = "";
	public SdaError Error { get; set; }
	public string CodedValue { get; set; } = "";
	public DataType CodedType { get; set; }
	public byte[] RawValue { get; set; }
	public ParamRangeInfo RangeInfo { get; set; }
	public byte Radix { get; set; }
	public int McdType { get; set; }
	
    public override int CompareTo(object obj)
    {
        if (obj == null) return 1;
        // The base comparison runs before the type check, so the object reaches
        // NamedItem.CompareTo even when it is not a ParameterResult. Only a base tie leads on to
        // the throw below.
        int tmp = base.CompareTo(obj);
        // Any base result other than exactly -1 or 1 counts as a tie and continues to this type's
        // own fields.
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
        ParameterResult otherObject = obj as ParameterResult;
        if (otherObject == null)
        {
          throw new Exception("Cannot compare these items!");
        }
        // Value and Unit are compared culture-sensitively and folded to -1, 0 or 1 by Math.Sign. A
        // Value or Unit set to null on this instance throws NullReferenceException.
        tmp = Math.Sign(Value.CompareTo(otherObject.Value));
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
        tmp = Math.Sign(Unit.CompareTo(otherObject.Unit));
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
        // Type and, further down, CodedType are ordered by DataType's own CompareTo. They sit
        // between the string fields, so a Type difference outranks any difference in Semantic or
        // CodedValue.
        tmp = Type.CompareTo(otherObject.Type);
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
        // Child parameters order null before non-null, then fewer before more, then each pair
        // through this same method, recursing to any depth. A null child on this side throws.
        if (Parameters != null)
        {
            if (otherObject.Parameters == null)
            {
                return 1;
            }
            int count;
            count = Parameters.Length;
            tmp = count.CompareTo(otherObject.Parameters.Length);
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
            for (int i = 0; i < Parameters.Length; i++)
            {
                tmp = Parameters[i].CompareTo(otherObject.Parameters[i]);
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
            if (otherObject.Parameters != null)
            {
                return -1;
            }
        }
        // Semantic is only consulted after Value, Unit, Type and all child parameters tie.
        tmp = Math.Sign(Semantic.CompareTo(otherObject.Semantic));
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
        // CodedValue is compared like Value, but only after Error has tied.
        tmp = Math.Sign(CodedValue.CompareTo(otherObject.CodedValue));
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
        tmp = CodedType.CompareTo(otherObject.CodedType);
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
        // RawValue bytes compare as unsigned numbers after the length check. For example, {0x01,
        // 0xFF} against {0x02, 0x00} gives -1 at index 0, while {0x05} against {0x01, 0x00} gives
        // -1 on length alone.
        if (RawValue != null)
        {
            if (otherObject.RawValue == null)
            {
                return 1;
            }
            int count;
            count = RawValue.Length;
            tmp = count.CompareTo(otherObject.RawValue.Length);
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
            for (int i = 0; i < RawValue.Length; i++)
            {
                // Byte.CompareTo may return the difference of the two bytes, so Math.Sign is
                // needed for the exact -1/1 checks below.
                tmp = Math.Sign(RawValue[i].CompareTo(otherObject.RawValue[i]));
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
            if (otherObject.RawValue != null)
            {
                return -1;
            }
        }
        // RangeInfo is the final tie-breaker and uses ParamRangeInfo's own ordering. A 0 here
        // makes the two results equal for sorting.
        tmp = RangeInfo.CompareTo(otherObject.RangeInfo);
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
