/*
 * Extension helpers for ObservableCollection. DeepClone builds a new collection of new T
 * instances, and passes each one with its source element to the DeepUpdater of the helper found
 * for T. AddItem and RemoveItemAt change the source in place and return it for chaining.
 */
using System;
using System.Collections.ObjectModel;

namespace SELROZO.Anywhere.Core.Redux
{
    public static class ReduxHelpers
    {
        public static ObservableCollection<T> DeepClone<T>(this ObservableCollection<T> source) where T : new()
        {
            var destination = new ObservableCollection<T>();

            // The helper is looked up once for T, not once per element.
            var helper = TypeHelper.RetrieveHelperForType(typeof(T));
            foreach (var element in source)
            {
                // T needs a parameterless constructor, so each copy starts as a new instance
                // before the updater fills it.
                var destinationElem = new T();
                helper.DeepUpdater(destinationElem, element);
                destination.Add(destinationElem);
            }

            return destination;
        }

        public static ObservableCollection<T> AddItem<T>(this ObservableCollection<T> source, T itemToAdd)
        {
            source.Add(itemToAdd);
            return source;
        }

        public static ObservableCollection<T> RemoveItemAt<T>(this ObservableCollection<T> source, int index)
        {
            // An out-of-range index, such as 3 on a three-item collection, leaves the collection
            // unchanged instead of throwing.
            if (index < 0 || index >= source.Count)
            {
                return source;
            }

            source.RemoveAt(index);
            return source;
        }
    }
}
