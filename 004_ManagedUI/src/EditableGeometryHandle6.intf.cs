/*
 * Owns a pointer to a native span whose first field holds an IEditableGeometryType pointer.
 * GetGeometryType and op_MemberSelection both return that stored pointer. reset passes the span to
 * Module1.ResetEditableGeometryHandle6, and Dispose chooses ReleaseOnDispose or ReleaseOnFinalize
 * by its flag. EditableGeometryViewModelBase3 reaches its native value through GetGeometryType.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;

public sealed partial class EditableGeometryHandle6 : IDisposable
{
    private unsafe NativeInterop.NativeSpanXenon* pPtr;

    public unsafe ISurfaceRuledLoftedManager.IEditableGeometryType* GetGeometryType()
    {
        // pPtr must be non-null here. The cast reads the pointer stored at the start of the span
        // rather than returning pPtr itself.
        ISurfaceRuledLoftedManager.IEditableGeometryType* result = *(ISurfaceRuledLoftedManager.IEditableGeometryType**)pPtr;
        GC.KeepAlive(this);
        return result;
    }

    [SpecialName]
    public unsafe ISurfaceRuledLoftedManager.IEditableGeometryType* op_MemberSelection()
    {
        ISurfaceRuledLoftedManager.IEditableGeometryType* result = *(ISurfaceRuledLoftedManager.IEditableGeometryType**)pPtr;
        GC.KeepAlive(this);
        return result;
    }

	public unsafe void reset()
    {
        Module1.ResetEditableGeometryHandle6(pPtr);
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose(bool disposing)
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
		// SuppressFinalize follows the disposing release, so the runtime does not finalize an
		// object that is already disposed.
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
}
