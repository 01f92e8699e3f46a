/*
 * IsNullOrEmpty returns true both for a null list and for one whose Count is 0, and false
 * otherwise.
 */
using System.Collections.Generic;

namespace VM
{
    public static class VMExtensions
    {
        public static bool IsNullOrEmpty<T>(this IList<T> list)
        {
            return list == null || list.Count == 0;
        }
    }
}
