public sealed partial class NativeCollectionObserverHandle2 : global::System.IDisposable
{
    /// <summary>
    /// The first 8 bytes at pPtr hold the native collection pointer that op_MemberSelection
    /// returns.
    /// </summary>
    private unsafe global::NativeInterop.NativeRecord091* pPtr;
    
    /// <summary>C++/CLI style(Reference) idiom for object's internal data access using the pointer to object.</summary>
    [global::System.Runtime.CompilerServices.SpecialName()]
    public unsafe global::ManagedUI.Interop.NativeBlockSmall67* op_MemberSelection()
    {
        // This reads the stored pointer as a 64-bit value and does not check it for null. The
        // result is unusable once reset has run.
        long address = *(long*)pPtr;
        global::System.GC.KeepAlive(obj:this);
        return (global::ManagedUI.Interop.NativeBlockSmall67*)address;
    }
    
    /// <summary>Remove the value.</summary>
    public unsafe void reset()
    {
        // This releases the held collection through a native helper. It is called in OnDispose
        // only after detaching with DetachEditableOffsetDirectionBaseObserver.
        global::Module1.ResetNativeCollectionObserverHandle2(pPtr);
        global::System.GC.KeepAlive(obj:this);
    }
    
    /// <summary>Dispose(bool managed) is executed in two distinct scenarios.</summary>
    /// <param name="disposing"> If disposing equals true, the method has been called directly or indirectly by a user's code. Managed and unmanaged resources can be disposed.
    /// If disposing equals false, the method has been called by the runtime from inside the finalizer and you should not reference other objects. Only unmanaged resources can be disposed.</param>
    [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
    protected void Dispose([global::System.Runtime.InteropServices.MarshalAs(unmanagedType:global::System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
    {
        // False means the call came from the finalizer, which takes a different release path than
        // an explicit Dispose.
        if (!disposing)
        {
            this.OnFinalize();
        }
        else
        {
            this.OnDispose();
        }
    }
    
    /// <summary>Implementation of the IDisposable interface in C++/CLI style.</summary>
    public void Dispose()
    {
        // Dispose(true) runs before SuppressFinalize so that explicit disposal is never followed
        // by finalization.
        this.Dispose(true);
        global::System.GC.SuppressFinalize(obj:this);
        global::System.GC.KeepAlive(obj:this);
    }
}
