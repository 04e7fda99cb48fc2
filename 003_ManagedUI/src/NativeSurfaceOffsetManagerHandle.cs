public sealed partial class NativeSurfaceOffsetManagerHandle : System.IDisposable {
    /// <summary>
    /// Slot whose first pointer-sized word holds the ISurfaceOffsetManager pointer; GetNativeModel
    /// and the -&gt; operator method both read it anew on each call.
    /// </summary>
    private unsafe NativeLayouts.NativeBlob095* pPtr;

    public unsafe ISurfaceOffsetManager* GetNativeModel() {
        ISurfaceOffsetManager* value = *(ISurfaceOffsetManager**)pPtr;
        System.GC.KeepAlive(this);
        return value;
    }

    /// <summary>
    /// CLI name for the -&gt; operator; returns the same pointer that GetNativeModel returns.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public unsafe ISurfaceOffsetManager* op_MemberSelection() {
        ISurfaceOffsetManager* value = *(ISurfaceOffsetManager**)pPtr;
        System.GC.KeepAlive(this);
        return value;
    }

    /// <summary>
    /// Releases the native object held in the slot; later reads from GetNativeModel reflect
    /// whatever Module1.ResetNativeSurfaceOffsetManagerHandle leaves there.
    /// </summary>
    public unsafe void reset() {
        Module1.ResetNativeSurfaceOffsetManagerHandle(pPtr);
        System.GC.KeepAlive(this);
    }

    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
    protected void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing) {
        // An explicit Dispose goes to ReleaseOnDispose; disposing false goes to ReleaseOnFinalize.
        if (disposing) {
            ReleaseOnDispose();
        } else {
            ReleaseOnFinalize();
        }
    }

    public void Dispose() {
        this.Dispose(true);
        // Keeps finalization from starting a second release after this explicit one.
        System.GC.SuppressFinalize(this);
        System.GC.KeepAlive(this);
    }
}
