/*
 * Holds the native observer record that DrawDirectionViewModelBase attaches to the draw direction
 * model, and reset points that record at another observer block through a native call. Disposal
 * picks managed or native release by the disposing flag.
 */
using System;
using System.Runtime.ExceptionServices;

/// <summary>
/// Owns the native observer attached to the draw direction model.
/// </summary>
public sealed unsafe partial class DrawDirectionObserver : IDisposable
{
    private NativeLayouts.NativeRecord64* pPtr;

    public void reset(ManagedUI.Interop.OpaqueBlock002* ptr)
    {
        Module1.ResetDrawDirectionObserver(this.pPtr, ptr);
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
