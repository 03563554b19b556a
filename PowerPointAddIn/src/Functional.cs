/*
 * Wraps a factory so that it runs once and later calls return the stored result; a null result is
 * not stored, so the factory runs again.
 */
using System;

namespace PowerPointAddIn
{
    internal class Functional
    {
        public static Func<T> Cache<T>(Func<T> fn) where T : class
        {
            T cache = null;
            return () =>
            {
                if (cache == null)
                {
                    cache = fn();
                }
                return cache;
            };
        }
    }
}
