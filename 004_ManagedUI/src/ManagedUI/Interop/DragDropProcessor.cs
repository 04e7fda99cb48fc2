using System;

namespace ManagedUI.Interop
{
    /// <summary>
    /// The drag-and-drop handling a dialog's list may own; the dialog disposes it with itself.
    /// It holds nothing that needs releasing.
    /// </summary>
    public sealed class DragDropProcessor : IDisposable
    {
        public void Dispose()
        {
        }
    }
}
