/*
 * Two handle classes hold the native surface fence manager and the registration that observes its
 * model. SurfaceFenceManagerHandle reads the manager pointer from the first slot of its block.
 * SurfaceFenceObserverHandle replaces its registration through Module1. Both release their native
 * state by calling ReleaseOnDispose or ReleaseOnFinalize, depending on how Dispose was reached.
 */
using System;
using System.CodeDom.Compiler;
using System.Runtime.ExceptionServices;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security.Permissions;
public sealed partial class SurfaceFenceManagerHandle : IDisposable
{
    /// <summary>
    /// Native block whose first pointer-sized slot holds the ISurfaceFenceManager pointer.
    /// </summary>
    private unsafe NativeLayouts.NativeBlob076* pPtr;

    public unsafe ISurfaceFenceManager* GetNative()
    {
        // Dereferencing the block as a pointer-to-pointer yields the manager pointer stored in its
        // first slot.
        ISurfaceFenceManager* returnValue = *(ISurfaceFenceManager**)pPtr;
        // Keeps this handle alive until the pointer has been read from its block.
        GC.KeepAlive(this);
        return returnValue;
    }

    [SpecialName]
    public unsafe ISurfaceFenceManager* op_MemberSelection()
    {
        // Performs the same read as GetNative; the two return the same pointer.
        ISurfaceFenceManager* returnValue = *(ISurfaceFenceManager**)pPtr;
        GC.KeepAlive(this);
        return returnValue;
    }

    public unsafe void reset()
    {
       // Module1 resets the block; later reads of the first slot then depend on what that reset
       // leaves behind.
       Module1.ResetSurfaceFenceManagerHandle(pPtr);
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        // True only when called from the public Dispose; any other path goes to ReleaseOnFinalize.
        if (disposing)
        {
            ReleaseOnDispose();
        }
        else
        {
            ReleaseOnFinalize();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        // Finalization is skipped once the block has been released explicitly.
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}
public sealed partial class SurfaceFenceObserverHandle : IDisposable
{
    private unsafe NativeLayouts.NativeRecord117* pPtr;

    public unsafe void reset(ManagedUI.Interop.OpaqueBlock055* ptr)
    {
        Module1.ResetSurfaceFenceObserverHandle(pPtr, ptr);
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            ReleaseOnDispose();
        }
        else
        {
            ReleaseOnFinalize();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}
