/*
 * Keeps at most ten distinct RGB values, newest first. Add moves a value already present to the
 * front, or inserts a new one there, and then drops entries from the tail until ten remain. The
 * count field tracks the list length alongside the list.
 */
using System.Collections.Generic;

namespace PowerPointAddIn
{
    /// <summary>LRU cache for 10 recently picked RGB colour values (latest one on top)</summary>
    internal class RecentlyPickedColours
    {
        #region constructor

        public RecentlyPickedColours()
        {
            rgbValues = new LinkedList<int>();
        }

        #endregion constructor

        #region public methods

        public void Add(int rgb)
        {
            // Find is a linear search, so the same value never appears twice.
            var existingNode = rgbValues.Find(rgb);
            if (existingNode != null)
            {
                rgbValues.Remove(existingNode);
                --count;
            }

            rgbValues.AddFirst(rgb);
            ++count;

            while (count > 10)
            {
                rgbValues.RemoveLast();
                --count;
            }
        }

        public IEnumerable<int> RgbValues => rgbValues;

        #endregion public methods

        #region fields

        private LinkedList<int> rgbValues;
        private int count;

        #endregion fields
    }
}
