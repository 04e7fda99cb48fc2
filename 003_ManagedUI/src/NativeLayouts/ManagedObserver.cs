using System.Runtime.InteropServices;

namespace NativeLayouts
{
    /// <summary>
    /// ManagedUI's own native observer, as the observer handles of this part hold it: the types
    /// their reset takes (the OpaqueBlock, *ObserverImpl and *Callbacks structs) have this layout.
    /// The host calls Observer.ModelChanged; Model is the observable model it is attached to, or
    /// null; Owner is the GCHandle slot to the view model it reports to, or 0.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct ManagedObserver
    {
        public IModelObserver Observer;
        public IObservableModel* Model;
        public long Owner;
    }
}
