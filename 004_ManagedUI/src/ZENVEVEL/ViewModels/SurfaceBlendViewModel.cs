/*
 * Surface blend dialog view model. It extends DialogViewModel2 with two reselect commands, two
 * endpoint commands, two spline parameter child view models (one per surface), and two
 * EditableBoolViewModel children, m_TrimSurfaces and m_KeepCurves. Each command and child has a
 * destroy method that sets m_InPropertyDestroyer, clears the field, and raises PropertyChanged so
 * bindings see null; only then does it dispose the old object. Dispose(true) sets this class's
 * flag and calls DialogViewModel2.Dispose(true), which reaches NativeModelViewModel3. It does not
 * dispose the commands or child view models itself.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using ManagedUI.Interop;

namespace ZENVEVEL.ViewModels
{
  public class SurfaceBlendViewModel : DialogViewModel2
  {
    #region fields
    private ICommand m_ReselectSurface1Command;
    private ICommand m_ReselectSurface2Command;
    private ICommand m_ModifyEndpointsCommand;
    private ICommand m_TwistEndpointsCommand;
    /// <summary>
    /// The child view models are owned here: their destroy methods dispose them directly, not
    /// through an IDisposable cast.
    /// </summary>
    private SurfaceBlendSplineParametersViewModel m_Surface1Parameters;
    private SurfaceBlendSplineParametersViewModel m_Surface2Parameters;
    private EditableBoolViewModel m_TrimSurfaces;
    private EditableBoolViewModel m_KeepCurves;
    #endregion

    #region Has Disposed
    private bool m_IsDisposed = false;
    private void ProtectedDispose()
    {
      if (!m_IsDisposed)
      {
        m_IsDisposed = true;
      }
    }
    #endregion
    #region Properties events
    #region Property name: ReselectSurface1Command
    [DisplayName("ReselectSurface1Command")]
    public ICommand ReselectSurface1Command
    {
      get
      {
        unsafe
        {
          return m_ReselectSurface1Command;
        }
      }
    }
    #region DestroyReselectSurface1CommandProperty (raising Changed with null)
    private void DestroyReselectSurface1CommandProperty()
    {
      // Clears the command and notifies before disposing, so a binding that reads
      // ReselectSurface1Command in its handler gets null rather than a disposed command.
      m_InPropertyDestroyer = true;        
      ICommand command = m_ReselectSurface1Command;
      m_ReselectSurface1Command = null;
      RaisePropertyChanged("ReselectSurface1Command");
      IDisposable disposer = command as IDisposable;
      if (disposer != null)
      {
        disposer.Dispose();
      }
      GC.KeepAlive(this);
    }
    #endregion
    #endregion
    #region Property name: ReselectSurface2Command
    [DisplayName("ReselectSurface2Command")]
    public ICommand ReselectSurface2Command
    {
      get
      {
        unsafe
        {
          return m_ReselectSurface2Command;
        }
      }
    }
    #region DestroyReselectSurface2CommandProperty (raising Changed with null)
    private void DestroyReselectSurface2CommandProperty()
    {
      // Same clear, notify, dispose order for the second surface's command; a repeated call finds
      // null and only raises the notification again.
      m_InPropertyDestroyer = true;        
      ICommand command = m_ReselectSurface2Command;
      m_ReselectSurface2Command = null;
      RaisePropertyChanged("ReselectSurface2Command");
      IDisposable disposer = command as IDisposable;
      if (disposer != null)
      {
        disposer.Dispose();
      }
      GC.KeepAlive(this);
    }
    #endregion
    #endregion
    #region Property name: ModifyEndpointsCommand
    [DisplayName("ModifyEndpointsCommand")]
    public ICommand ModifyEndpointsCommand
    {
      get
      {
        unsafe
        {
          return m_ModifyEndpointsCommand;
        }
      }
    }
    #region DestroyModifyEndpointsCommandProperty (raising Changed with null)
    private void DestroyModifyEndpointsCommandProperty()
    {
      // The old command is disposed only if it implements IDisposable; a plain ICommand is simply
      // dropped.
      m_InPropertyDestroyer = true;        
      ICommand command = m_ModifyEndpointsCommand;
      m_ModifyEndpointsCommand = null;
      RaisePropertyChanged("ModifyEndpointsCommand");
      IDisposable disposer = command as IDisposable;
      if (disposer != null)
      {
        disposer.Dispose();
      }
      GC.KeepAlive(this);
    }
    #endregion
    #endregion
    #region Property name: TwistEndpointsCommand
    [DisplayName("TwistEndpointsCommand")]
    public ICommand TwistEndpointsCommand
    {
      get
      {
        unsafe
        {
          return m_TwistEndpointsCommand;
        }
      }
    }
    #region DestroyTwistEndpointsCommandProperty (raising Changed with null)
    private void DestroyTwistEndpointsCommandProperty()
    {
      // Twist follows the same order as the other endpoint command.
      m_InPropertyDestroyer = true;        
      ICommand command = m_TwistEndpointsCommand;
      m_TwistEndpointsCommand = null;
      RaisePropertyChanged("TwistEndpointsCommand");
      IDisposable disposer = command as IDisposable;
      if (disposer != null)
      {
        disposer.Dispose();
      }
      GC.KeepAlive(this);
    }
    #endregion
    #endregion
    #region DestroySurface1ParametersProperty (raising Changed with null)
    private void DestroySurface1ParametersProperty()
    {
      m_InPropertyDestroyer = true;        
      // The null check matters on a repeated call. The first call takes the model, clears the
      // field, notifies and disposes it; a second call takes null, notifies again and disposes
      // nothing.
      SurfaceBlendSplineParametersViewModel viewModelHolder = m_Surface1Parameters;
      m_Surface1Parameters = null;
      RaisePropertyChanged("Surface1Parameters");
      if (viewModelHolder != null)
      {
        viewModelHolder.Dispose();
      }
      GC.KeepAlive(this);
    }
    #endregion
    #region DestroySurface2ParametersProperty (raising Changed with null)
    private void DestroySurface2ParametersProperty()
    {
      m_InPropertyDestroyer = true;        
      // Mirrors the first surface's destroyer for Surface2Parameters.
      SurfaceBlendSplineParametersViewModel viewModelHolder = m_Surface2Parameters;
      m_Surface2Parameters = null;
      RaisePropertyChanged("Surface2Parameters");
      if (viewModelHolder != null)
      {
        viewModelHolder.Dispose();
      }
      GC.KeepAlive(this);
    }
    #endregion
    #region DestroyTrimSurfacesProperty (raising Changed with null)
    private void DestroyTrimSurfacesProperty()
    {
      m_InPropertyDestroyer = true;        
      // EditableBoolViewModel children are released the same way: notify with "TrimSurfaces" after
      // the field is cleared, then dispose the old child.
      EditableBoolViewModel viewModelHolder = m_TrimSurfaces;
      m_TrimSurfaces = null;
      RaisePropertyChanged("TrimSurfaces");
      if (viewModelHolder != null)
      {
        viewModelHolder.Dispose();
      }
      GC.KeepAlive(this);
    }
    #endregion
    #region DestroyKeepCurvesProperty (raising Changed with null)
    private void DestroyKeepCurvesProperty()
    {
      m_InPropertyDestroyer = true;        
      // KeepCurves uses the same order, so its old child is disposed only after listeners have
      // seen the change.
      EditableBoolViewModel viewModelHolder = m_KeepCurves;
      m_KeepCurves = null;
      RaisePropertyChanged("KeepCurves");
      if (viewModelHolder != null)
      {
        viewModelHolder.Dispose();
      }
      GC.KeepAlive(this);
    }
    #endregion
    #endregion
    #region Dispose
    [HandleProcessCorruptedStateExceptions]
    protected override void Dispose([MarshalAs(UnmanagedType.I1)] bool disposing)
    {
      // Disposal chains through three levels: this class's flag, DialogViewModel2's flag, then
      // NativeModelViewModel3. The last level runs ProtectedDispose and disposes the observer and
      // native model handles.
      if (disposing)
      {
        try
        {
          if (!m_IsDisposed)
          {
            m_IsDisposed = true;
          }
        }
        finally
        {
          base.Dispose(true);
        }
      }
      else
      {
        // With disposing false, the call passes through DialogViewModel2 to NativeModelViewModel3,
        // where nothing is released.
        try { }
        finally
        {
          base.Dispose(disposing);
        }
      }
    }
    #endregion
  }
}
