using System.Runtime.CompilerServices;

namespace ManagedUI.Interop
{
    /// <summary>
    /// The values observer EditableTextDirectionValue's handles hold (ManagedUI's own observer,
    /// laid out as NativeLayouts.ManagedObserver): its CollectionChanged handler is the observer
    /// itself, hooked while it is attached to the values collection.
    /// </summary>
    public unsafe partial struct NativeBlockSmall22
    {
        public NativeBlockSmall22* get_pThis()
        {
            return (NativeBlockSmall22*)Unsafe.AsPointer(ref this);
        }

        /// <summary>
        /// Unhooks the handler: detaches the observer from the collection it observes. The
        /// handle's reset then deletes it.
        /// </summary>
        public void remove_CollectionChanged(NativeBlockSmall22* handler)
        {
            global::Module1.DetachObserver(handler);
        }
    }
}
