public sealed partial class NativeObserverHandle7 : global::System.IDisposable
{
    private unsafe global::NativeInterop.NativeBlock1093* pPtr;
    
    /// <summary>Remove the value.</summary>
    public unsafe void reset()
    {
        // The pointer is handed to a native helper, so the wrapper must stay reachable until the
        // call returns.
        global::Module1.ResetNativeObserverHandle7(pPtr);
        // Keeps this object alive past the native call so a finalizer cannot run while pPtr is
        // still in use.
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
        // Dispose(true) runs first and SuppressFinalize runs after it, so the finalizer path never
        // repeats work that has already been released.
        this.Dispose(true);
        // Once explicit disposal has happened, the finalizer must not run OnFinalize as well.
        global::System.GC.SuppressFinalize(obj:this);
        global::System.GC.KeepAlive(obj:this);
    }
}
