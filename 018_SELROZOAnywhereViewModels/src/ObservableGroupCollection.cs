/*
 * An ObservableCollection carrying a Key string fixed at construction, optionally filled with the
 * items of a source sequence.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace SELROZO.Anywhere.ViewModels
{
    public class ObservableGroupCollection<S,T> : ObservableCollection<T>
    {
        public string Key { get; private set; }

        public ObservableGroupCollection(string name) => Key = name;

        public ObservableGroupCollection(string name, IEnumerable<T> source) : base(source) => Key = name;
    }
}
