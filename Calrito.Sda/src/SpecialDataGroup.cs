/*
 * Wraps an array of SpecialData items and orders groups through CompareTo. A null array sorts
 * first, then a shorter array, then the first differing item as decided by SpecialData.CompareTo.
 */
using System;


namespace Calrito.Sda
{
    public class SpecialDataGroup : IComparable
    {
        /// <summary>
        /// Null and empty are different: CompareTo places a null array before an empty one.
        /// </summary>
        public SpecialData[] SpecialData {get; set;}

        public virtual int CompareTo(object obj)
        {
            if (obj == null)
            {
                return 1;
            }
            var o = obj as SpecialDataGroup;
            if (o == null)
            {
                throw new Exception("Cannot compare these items!");
            }
            int tmp;

            if (SpecialData == null)
            {
                if (o.SpecialData != null)
                {
                    return -1;
                }
            }
            else
            {
                if (o.SpecialData == null)
                {
                    return 1;
                }
                // Length decides before contents, so a group of one item sorts before any group of
                // two.
                tmp = SpecialData.Length.CompareTo(o.SpecialData.Length);
                if (tmp != -1)
                {
                    if (tmp == 1)
                    {
                        return 1;
                    }
                }
                else
                {
                    return -1;
                }
                for (var i1 = 0; i1 < SpecialData.Length; i1++)
                {
                    // Equal lengths keep the index in range. A null item in this array throws
                    // NullReferenceException, while a null item on the other side makes
                    // SpecialData.CompareTo return 1.
                    tmp = SpecialData[i1].CompareTo(o.SpecialData[i1]);
                    if (tmp != -1)
                    {
                        if (tmp == 1)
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
            return 0;
        }
    }
}
