/*
 * Holds settings for a quick test run (mode, DTC read configuration, stage list, parallel limit
 * and identification block type) and orders configurations field by field. CompareTo checks Mode,
 * DtcConfig, Stage, ParallelLimit and IdentificationType in that order. It returns -1 or 1 at the
 * first difference and 0 when all of them tie.
 */
using System; 
namespace Calrito.Sda
{
using System;

public class QuicktestConfig : IComparable
{        
	/// <summary>
	/// New instances start in IdentValues mode with IdentificationType All. DtcConfig and Stage
	/// start null, and ParallelLimit starts at 0.
	/// </summary>
	public QuicktestMode Mode { get; set; } = QuicktestMode.IdentValues;
	public DtcReadConfig DtcConfig { get; set; }
	public QuickTestStage[] Stage { get; set; }
	public uint ParallelLimit { get; set; }
	public IdentificationBlockType IdentificationType { get; set; } = IdentificationBlockType.All;
	
    public virtual int CompareTo(object obj)
    {
        // Null sorts before any configuration. Any other non-QuicktestConfig object throws.
        if (obj == null) return 1;
        QuicktestConfig otherObject = obj as QuicktestConfig;
        if (otherObject == null)
        {
          throw new Exception("Cannot compare these items!");
        }
        int tmp;
        // Mode is the primary key. Only an exact -1 or 1 from it, or from any later CompareTo,
        // ends the comparison.
        tmp = Mode.CompareTo(otherObject.Mode);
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
        // A null DtcConfig sorts before a set one. Two set configs defer to DtcReadConfig's
        // ordering.
        if (DtcConfig != null)
        {
            if (otherObject.DtcConfig == null)
            {
                return 1;
            }
            tmp = DtcConfig.CompareTo(otherObject.DtcConfig);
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
            if (otherObject.DtcConfig != null)
            {
                return -1;
            }
        }
        // Stage order matters: the same stages in a different sequence compare as unequal, decided
        // by the first pair whose CompareTo returns -1 or 1. A null stage entry on this side
        // throws.
        if (Stage != null)
        {
            if (otherObject.Stage == null)
            {
                return 1;
            }
            int count;
            count = Stage.Length;
            tmp = count.CompareTo(otherObject.Stage.Length);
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
            for (int i = 0; i < Stage.Length; i++)
            {
                tmp = Stage[i].CompareTo(otherObject.Stage[i]);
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
            if (otherObject.Stage != null)
            {
                return -1;
            }
        }
        // ParallelLimit is unsigned, so 0 against 5 gives -1. It is only consulted when mode, DTC
        // config and stages all tie.
        tmp = ParallelLimit.CompareTo(otherObject.ParallelLimit);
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
        tmp = IdentificationType.CompareTo(otherObject.IdentificationType);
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
