using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

/// <summary>Специализированная обертка для std::unique_ptr.</summary>
public sealed partial class WireframeHandle : IDisposable
{
    /// <summary>Прямой указатель на unique_ptr внутреннего типа.</summary>
    private unsafe NativeInterop.NativeBlock1282* pPtr;

    /// <summary>Обнуление указателя.</summary>
    public unsafe void reset()
    {
        // Resets the unique_ptr in place through native code; KeepAlive below stops finalization
        // during the call.
        Module1.ResetWireframeHandle(this.pPtr);
        GC.KeepAlive(this);
    }

    /// <summary>Освобождение обернутого класса.</summary>
    /// <param name="disposing">Вызов из метода Dispose когда значение равно true.</param>
    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        // True comes from Dispose; false from finalization, where a different release routine
        // runs.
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
        // Finalization is skipped after an explicit release so the native object is not freed
        // twice.
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}
