// Stand-in for the maker's MCCoreBase library: the chains a dialog has selected.
using System;
using System.Collections.ObjectModel;

namespace MCCoreBase.Interop.Chaining
{
    /// <summary>
    /// The chain reference view models of a selection. Disposing it disposes each item and
    /// empties the collection.
    /// </summary>
    public class ChainReferenceViewModelCollection : ObservableCollection<object>, IDisposable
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
