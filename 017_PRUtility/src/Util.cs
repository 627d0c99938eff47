/*
 * Array extension returning a copy without one element.
 */
using System;

namespace PRUtility
{
    public static class Util
    {
        /// <summary>
        /// Copies the elements before and after index into an array one shorter, so {a, b, c} at 1
        /// gives {a, c}. An index that is negative or past the end returns null.
        /// </summary>
        public static T[] RemoveAt<T>(this T[] source, int index)
        {
            if (index > source.Length - 1)
                return null;

            try
            {
                T[] dest = new T[source.Length - 1];
                if (index > 0)
                    Array.Copy(source, 0, dest, 0, index);

                if (index < source.Length - 1)
                    Array.Copy(source, index + 1, dest, index, source.Length - index - 1);

                return dest;
            }
            catch { }
            return null;
        }
    }
}
