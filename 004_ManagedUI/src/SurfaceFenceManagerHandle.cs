using System;
using System.Runtime.ExceptionServices;

/// <summary>
/// Holds the native pointer to the surface fence manager.
/// </summary>
public sealed partial class SurfaceFenceManagerHandle : IDisposable
{
    /// <summary>
    /// Holds the native pointer.
    /// </summary>
    private unsafe NativeInterop.NativeCellViolet* pPtr;

    /// <summary>
    /// Gets the native surface fence manager.
    /// </summary>
    public unsafe ISurfaceFenceManager* GetHandle()
    {
        // Dereferences pPtr; it must not be null when this is called.
        ISurfaceFenceManager* retVal = *(ISurfaceFenceManager**)pPtr;
        GC.KeepAlive(this);
        return retVal;
    }

    /// <summary>
    /// Gets the native surface fence manager for member access.
    /// </summary>
    public unsafe ISurfaceFenceManager* op_MemberSelection()
    {
        // Returns the same pointer as GetHandle(), for use in member access.
        ISurfaceFenceManager* retVal = *(ISurfaceFenceManager**)pPtr;
        GC.KeepAlive(this);
        return retVal;
    }

    /// <summary>
    /// Resets the native pointer.
    /// </summary>
    public unsafe void reset()
    {
        // Resets the native manager; the pPtr field itself is unchanged.
        Module1.ResetSurfaceFenceManager(pPtr);
        GC.KeepAlive(this);
    }

    /// <summary>
    /// Forwards Dispose requests.
    /// </summary>
    /// <param name="isDisposing"></param>
    [HandleProcessCorruptedStateExceptions]
    protected void Dispose(bool isDisposing)
    {
        // The managed and the finalizer path release different resources, and only one of them
        // runs.
        if (isDisposing)
        {
            ReleaseManagedResources();
        }
        else
        {
            ReleaseNativeResources();
        }
    }

    /// <summary>
    /// Releases the resources (if any) associated with this object.
    /// </summary>
    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}
