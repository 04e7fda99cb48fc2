public sealed partial class NativeValueObserverHandle : global::System.IDisposable
{
    /// <summary>
    /// pPtr points at native storage whose first 8 bytes hold the wrapped interface pointer.
    /// </summary>
    private unsafe global::NativeInterop.NativeChunkViolet* pPtr;
    
    /// <summary>Method idiom for accessing a pointer.</summary>
    public unsafe global::IWireframeLineNormalGridManager.IEditableOffsetDirection* GetPointer()
    {
        // This reads the stored pointer as a 64-bit value, so it assumes a 64-bit process. It
        // returns whatever is stored and performs no null check.
        long address = *(long*)pPtr;
        global::System.GC.KeepAlive(obj:this);
        return (global::IWireframeLineNormalGridManager.IEditableOffsetDirection*)address;
    }
    
    /// <summary>C++/CLI style(Reference) idiom for object's internal data access using the pointer to object.</summary>
    [global::System.Runtime.CompilerServices.SpecialName()]
    public unsafe global::IWireframeLineNormalGridManager.IEditableOffsetDirection* op_MemberSelection()
    {
        // This reads the same slot as GetPointer and exists for the C++/CLI arrow-operator idiom.
        long address = *(long*)pPtr;
        global::System.GC.KeepAlive(obj:this);
        return (global::IWireframeLineNormalGridManager.IEditableOffsetDirection*)address;
    }
    
    /// <summary>Remove the value.</summary>
    public unsafe void reset()
    {
        // This releases the held value through a native helper. Pointers returned earlier by
        // GetPointer must not be used afterwards.
        global::Module1.ResetNativeValueObserverHandle(pPtr);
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
