/*
 * Wraps a native token pointer and exposes the endpoints-manager interface pointer stored at its
 * start. Its dispose pattern matches NativeObserver: explicit disposal and finalization call
 * separate release routines, and Dispose then suppresses the finalizer.
 */
using System;
using NativeInterop;

#region WireframeArcEndpointsObserver class
public sealed partial class WireframeArcEndpointsObserver : IDisposable
{
    #region Methods
    public unsafe IWireframeArcEndpointsManager* GetEndpointsManager()
    {
        return *(IWireframeArcEndpointsManager**)pPtr;
    }
    /// <summary>
    /// Returns the same pointer as GetEndpointsManager.
    /// </summary>
    public unsafe IWireframeArcEndpointsManager* op_MemberSelection()
    {
        return *(IWireframeArcEndpointsManager**)pPtr;
    }
    public unsafe void reset()
    {
        Module1.ResetToken(pPtr);
        // Keeps the wrapper alive until ResetToken has finished using pPtr.
        GC.KeepAlive(this);
    }
    #endregion Methods
    #region Dispose impl
    protected void Dispose(Boolean disposing)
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
    }
    ~WireframeArcEndpointsObserver()
    {
        Dispose(false);
    }
    #endregion
    #region Private Members
    private unsafe NativeTokenLumen* pPtr;
    #endregion
}
#endregion
