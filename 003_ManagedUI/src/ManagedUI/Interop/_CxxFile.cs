/*
 * Two sealed handles each keep a pointer, pPtr, to a native slot that holds another pointer: a
 * silhouette boundary manager in NativeSilhouetteHandle, an observer in NativeObserverHandle.
 * Readers dereference the slot, and reset passes it to a Module1 helper. Dispose(true) takes the
 * owning destroy path, while Dispose(false) takes the unowned one.
 */
namespace ManagedUI.Interop
{
public sealed unsafe partial class NativeSilhouetteHandle : System.IDisposable
{
    private global::NativeLayouts.NativeRecord38* pPtr;

    public IWireframeSilhouetteBoundaryManager* get()
    {
        // The slot's first field is the manager pointer, so one dereference of the cast gives the
        // current manager. op_MemberSelection reads it the same way.
        var result = *(IWireframeSilhouetteBoundaryManager**)pPtr;
        // Holds this handle reachable until the slot has been read.
        System.GC.KeepAlive(this);
        return result;
    }

    [System.Runtime.CompilerServices.SpecialName()]
    public IWireframeSilhouetteBoundaryManager* op_MemberSelection()
    {
        var result = *(IWireframeSilhouetteBoundaryManager**)pPtr;
        System.GC.KeepAlive(this);
        return result;
    }

    public void reset()
    {
        Module1.ResetSilhouetteBoundaryManagerPointer(pPtr);
        System.GC.KeepAlive(this);
    }

    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
    protected void Dispose([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            Destroy_IWireframeSilhouetteBoundaryManager_shared_ptr();
        }
        else
        {
            DestroyUnowned_IWireframeSilhouetteBoundaryManager_shared_ptr();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        // Stops the runtime from finalizing this object once the owning release has already run.
        System.GC.SuppressFinalize(this);
        System.GC.KeepAlive(this);
    }
}
public sealed unsafe partial class NativeObserverHandle : System.IDisposable
{
    private global::NativeLayouts.Block16Part80* pPtr;

    /// <summary>
    /// The observer the slot holds; the caller does not take ownership.
    /// </summary>
    public ManagedUI.Interop.NativeObserverPointer* op_MemberSelection()
    {
        ManagedUI.Interop.NativeObserverPointer* observer = *(ManagedUI.Interop.NativeObserverPointer**)pPtr;
        System.GC.KeepAlive(this);
        return observer;
    }

    public void reset(ManagedUI.Interop.NativeObserverPointer* ptr)
    {
        // The handle keeps no copy of ptr; updating the slot is left to Module1.
        Module1.ResetObserverMediatorPointer(pPtr, ptr);
        System.GC.KeepAlive(this);
    }

    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
    protected void Dispose([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            Destroy_WireframeSilhouetteBoundaryManagerObserverMediator_shared_ptr();
        }
        else
        {
            DestroyUnowned_WireframeSilhouetteBoundaryManagerObserverMediator_shared_ptr();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        System.GC.SuppressFinalize(this);
        System.GC.KeepAlive(this);
    }
}
}
