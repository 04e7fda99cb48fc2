/*
 * Holds the native observer record for the mirror axis model, and reset points it at another
 * observer block through a native call. Disposal chooses managed or native release by the
 * disposing flag.
 */
using System;
using System.Runtime.ExceptionServices;

/// <summary>
/// Owns the native observer attached to the mirror axis model.
/// </summary>
public sealed unsafe partial class MirrorAxisObserver : IDisposable
{
    private NativeLayouts.NativeRecord67* pPtr;

    public void reset(ManagedUI.Interop.OpaqueBlock005* ptr)
    {
        Module1.ResetMirrorAxisObserver(this.pPtr, ptr);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose(bool disposing)
    {
        if (disposing)
        {
            this.ReleaseManagedResources();
        }
        else
        {
            this.ReleaseNativeResources();
        }
    }

    public void Dispose()
    {
        this.Dispose(true);
        GC.SuppressFinalize(this);
    }
}
