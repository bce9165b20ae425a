/*
 * Runs the action on every item of any sequence in enumeration order; an exception from the action
 * stops the loop.
 */
using System;
using System.Collections.Generic;

namespace Brimeto.Ems.Cross
{
    public static class EnumerableExtension
    {
        public static void ForEach<T>(this IEnumerable<T> source, Action<T> action)
        {
            foreach (T item in source)
                action(item);
        }
    }
}
