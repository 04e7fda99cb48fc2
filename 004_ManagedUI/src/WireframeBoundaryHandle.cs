using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

/// <summary>Специализированная обертка для std::unique_ptr.</summary>
public sealed partial class WireframeBoundaryHandle : IDisposable
{
    /// <summary>Прямой указатель на unique_ptr внутреннего типа.</summary>
    private unsafe NativeInterop.NativeRecord012* pPtr;

    /// <summary>Разыменование - получение внутреннего (неуправляемого) объекта напрямую.</summary>
    public unsafe IWireframeSilhouetteBoundaryManager* GetManager()
    {
        // pPtr points at the unique_ptr itself, so one dereference yields the managed object
        // pointer it holds; this reads it without transferring ownership.
        var result = *(IWireframeSilhouetteBoundaryManager**)this.pPtr;
        // Keeps this wrapper reachable until the read is done, so the finalizer cannot free the
        // native storage mid-call.
        GC.KeepAlive(this);
        return result;
    }

    /// <summary>
    /// SpecialName lets C++/CLI callers use this as operator-&gt;, returning the same pointer as
    /// GetManager.
    /// </summary>
    [SpecialName]
    public unsafe IWireframeSilhouetteBoundaryManager* op_MemberSelection()
    {
        var result = *(IWireframeSilhouetteBoundaryManager**)this.pPtr;
        GC.KeepAlive(this);
        return result;
    }

    /// <summary>Обнуление указателя.</summary>
    public unsafe void reset()
    {
        // The native call resets the unique_ptr in place; the handle stays usable afterwards.
        Module1.ResetWireframeBoundaryHandle(this.pPtr);
        GC.KeepAlive(this);
    }

    /// <summary>Освобождение обернутого класса.</summary>
    /// <param name="disposing">Вызов из метода Dispose когда значение равно true.</param>
    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        // True means a deterministic Dispose call; false means the finalizer path, which uses a
        // separate native release routine.
        if (disposing)
        {
            ReleaseOnDispose();
        }
        else
        {
            ReleaseOnFinalize();
        }
    }

    /// <summary>Публичный метод освобождения обернутого класса.</summary>
    public void Dispose()
    {
        Dispose(true);
        // The native object is already released, so finalization would only repeat the release.
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}
