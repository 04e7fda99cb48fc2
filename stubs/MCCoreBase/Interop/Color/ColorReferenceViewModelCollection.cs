// Stand-in for the maker's MCCoreBase library: the colors a dialog offers.
using System;
using System.Collections.ObjectModel;

namespace MCCoreBase.Interop.Color
{
    /// <summary>
    /// The color reference view models of a dialog. Disposing it disposes each item and empties
    /// the collection.
    /// </summary>
    public class ColorReferenceViewModelCollection : ObservableCollection<object>, IDisposable
    {
        public void Dispose()
        {
            foreach (object item in this)
            {
                (item as IDisposable)?.Dispose();
            }
            Clear();
        }
    }
}
