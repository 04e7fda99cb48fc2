using System;
using System.Collections.ObjectModel;
using NativeInterop;

namespace ManagedUI.Interop
{
    /// <summary>
    /// An observable collection standing for a native collection that the host's manager owns
    /// (the point counts of a power surface, for one). It keeps the native collection it wraps;
    /// disposing lets go of it without releasing it, since the manager owns it.
    /// </summary>
    public class ProxiedObservableCollection : ObservableCollection<object>, IDisposable
    {
        private unsafe NativeCollectionHandle* m_pCollection;

        public unsafe ProxiedObservableCollection(NativeCollectionHandle* collection)
        {
            m_pCollection = collection;
        }

        public unsafe void Dispose()
        {
            m_pCollection = null;
        }
    }
}
