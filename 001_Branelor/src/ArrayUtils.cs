using System;

namespace Branelor
{
    /// <summary>
    /// Array helpers.
    /// </summary>
    public static class ArrayUtils
    {
        /// <summary>
        /// A new array holding the elements of a followed by those of b.
        /// </summary>
        public static T[] Merge<T>(T[] a, T[] b)
        {
            T[] merged = new T[a.Length + b.Length];
            a.CopyTo(merged, 0);
            b.CopyTo(merged, a.Length);
            return merged;
        }

        /// <summary>
        /// The first element that matches, or default when none does.
        /// </summary>
        public static T Find<T>(T[] array, Predicate<T> match)
        {
            return Array.Find(array, match);
        }
    }
}
