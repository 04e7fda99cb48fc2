public sealed partial class NativeModelObserverHandle7 : global::System.IDisposable
{
    private unsafe global::NativeInterop.NativeBlock1084* pPtr;
    
    /// <summary>Remove the value.</summary>
    public unsafe void reset()
    {
        // This releases the observer through a native helper, and KeepAlive keeps this wrapper
        // reachable during the call.
        global::Module1.ResetNativeModelObserverHandle7(pPtr);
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
