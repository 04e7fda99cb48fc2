using System.Runtime.InteropServices;

namespace NativeInterop
{
    /// <summary>
    /// ManagedUI's own native observer, as the observer handles of this part hold it (the blocks
    /// their op_MemberSelection returns have this layout). The host calls Observer.ModelChanged;
    /// Model is the observable model it is attached to, or null; Owner is the GCHandle to the view
    /// model it reports to, or 0.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct ObserverBlock
    {
        public IModelObserver Observer;
        public IObservableModel* Model;
        public long Owner;
    }
}
