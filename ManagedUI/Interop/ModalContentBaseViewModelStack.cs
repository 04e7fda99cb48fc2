using System;
using System.Collections.ObjectModel;

namespace ManagedUI.Interop
{
    /// <summary>
    /// The modal content view models shown over a dialog, the last one on top. The dialog view
    /// model owns the stack: disposing it disposes each content view model and empties it.
    /// </summary>
    public class ModalContentBaseViewModelStack : ObservableCollection<object>, IDisposable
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
