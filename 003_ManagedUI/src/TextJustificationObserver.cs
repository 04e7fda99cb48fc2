/*
 * Holds the native observer record that TextJustificationViewModelBase attaches to the text
 * justification model; reset points it at another observer block via a native call. Disposal
 * splits into managed and native release by the disposing flag.
 */
using System;
using System.Runtime.ExceptionServices;

/// <summary>
/// Owns the native observer attached to the text justification model.
/// </summary>
public sealed unsafe partial class TextJustificationObserver : IDisposable
{
    private NativeLayouts.NativeRecord69* pPtr;

    public void reset(ManagedUI.Interop.OpaqueBlock007* ptr)
    {
        Module1.ResetTextJustificationObserver(this.pPtr, ptr);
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
