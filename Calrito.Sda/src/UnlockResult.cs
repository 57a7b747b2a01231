/*
 * Pairs an unlock handle with an array of service results and orders these pairs through
 * CompareTo. Only ServiceResults is compared: null first, then by length, then element by element.
 */
using System;


namespace Calrito.Sda
{
    public class UnlockResult : IComparable
    {
        /// <summary>
        /// Not read by CompareTo, so two results that differ only in this handle compare as 0.
        /// </summary>
        public ulong UnlockHandle {get; set;}
        public ServiceResult[] ServiceResults {get; set;}

        public virtual int CompareTo(object obj)
        {
            if (obj == null)
            {
                return 1;
            }
            var o = obj as UnlockResult;
            if (o == null)
            {
                throw new Exception("Cannot compare these items!");
            }
            int tmp;

            if (ServiceResults == null)
            {
                if (o.ServiceResults != null)
                {
                    return -1;
                }
            }
            else
            {
                if (o.ServiceResults == null)
                {
                    return 1;
                }
                // Length decides before contents, so one service result sorts before two.
                tmp = ServiceResults.Length.CompareTo(o.ServiceResults.Length);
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
                for (var i1 = 0; i1 < ServiceResults.Length; i1++)
                {
                    // Equal lengths keep the index in range. A null element in this array throws
                    // NullReferenceException, and only exactly -1 or 1 from the element comparison
                    // ends the loop.
                    tmp = ServiceResults[i1].CompareTo(o.ServiceResults[i1]);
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
