using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace SELROZO.Anywhere.Common.Extensions
{
    /// <summary>
    /// Extension used to translate IEnumerable into and ObservableCollection.
    /// </summary>
    public static class CollectionExtensions
    {
        /// <summary>
        /// Converts to ObservableCollection
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="col">The collection.</param>
        /// <returns></returns>
        public static ObservableCollection<T> ToObservableCollection<T>(this IEnumerable<T> col)
        {
            // Copies the items once, so later changes to the source are not reflected. A null
            // source throws ArgumentNullException.
            return new ObservableCollection<T>(col);
        }
        
    }
}
