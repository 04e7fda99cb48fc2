// Stand-in for the maker's MCCoreBase library: the entity references a dialog has selected.
using System;
using System.Collections.ObjectModel;

namespace MCCoreBase.ViewModels.Entity
{
    /// <summary>
    /// The entity reference view models of a selection. Disposing it disposes each item and
    /// empties the collection.
    /// </summary>
    public class EntityReferenceViewModelCollection : ObservableCollection<object>, IDisposable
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
