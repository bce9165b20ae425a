using System.Collections.Generic;
using Android.Widget;

namespace Base.Droid.Methods
{
    /// <summary>
    /// Changes a list together with the adapter that shows it (an adapter holds its own copy of the items).
    /// </summary>
    public static class BaseCollectionMethods
    {
        public static void CollectionViewClear<T>(this List<T> list, ArrayAdapter<T> adapter)
        {
            list.Clear();
            adapter.Clear();
        }

        public static void CollectionViewAdd<T>(this List<T> list, ArrayAdapter<T> adapter, T item)
        {
            list.Add(item);
            adapter.Add(item);
        }

        public static void CollectionViewAddRange<T>(this List<T> list, ArrayAdapter<T> adapter, IEnumerable<T> items)
        {
            List<T> added = new List<T>(items);
            list.AddRange(added);
            adapter.AddAll(added);
        }

        /// <summary>The index of the item in the list, or -1.</summary>
        public static int GetConstIndex<T>(this List<T> list, T item)
        {
            return list.IndexOf(item);
        }
    }
}
