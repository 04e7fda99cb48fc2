/*
 * Backs the polygon dialog's view model with a native polygon manager. NativePolygonModelHandle
 * keeps the manager pointer, and NativePolygonObserverHandle keeps an observer on the manager's
 * Model that raises PropertyChanged with an empty name. Derived classes read the manager through
 * RawNativeModel and register property destroyers, which run with null during teardown.
 * Dispose(true) destroys data members, then the observer handle, then the model handle. Each step
 * is nested in a finally so later releases still run if one throws.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Collections.Generic;
using System.Security;
using System.Windows.Input;
using Marshal = System.Runtime.InteropServices.Marshal;

namespace ManagedUI.Interop
{
  [TypeConverterAttribute(typeof(ExpandableObjectConverter))]
  public partial class WireframePolygonManagerBase : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable
  {

    public virtual event PropertyChangedEventHandler PropertyChanged;
    public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;

    protected virtual void raise_ErrorsChanged(object sender, DataErrorsChangedEventArgs args)
    {
      // The local copy guards the invocation against the last handler being removed on another
      // thread between the test and the call.
      var tmp = this.ErrorsChanged;
      if(tmp != null)
      {
        tmp(sender, args);
      }
    }

    public void RaiseErrorsChanged(string propertyName)
    {
      raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
    }

    protected readonly NativePolygonModelHandle m_spNativeModel;

    private readonly NativePolygonObserverHandle m_spModelObserverImpl;

    #region Implementation of IDisposable

    private bool m_IsDisposed;
    ~WireframePolygonManagerBase()
    {
      // Passes false, and this class's Dispose(bool) only acts when disposing is true, so the
      // finalizer path releases nothing at this level.
      Dispose(false);
    }

    /// <summary>
    /// Kept for PolygonDialogViewModel's constructor without a manager.
    /// </summary>
    protected WireframePolygonManagerBase()
    {
    }

    /// <summary>
    /// Holds the host's manager for the life of the view model, with an observer of the
    /// manager's model that reports its changes here.
    /// </summary>
    protected unsafe WireframePolygonManagerBase(global::IWireframePolygonManager* manager)
    {
      m_spNativeModel = new NativePolygonModelHandle(manager);
      // The observer is registered on the address of manager->Model; raising an empty property
      // name signals that all properties may have changed.
      m_spModelObserverImpl = new NativePolygonObserverHandle((NativePolygonObserverImpl*)Module1.ObserveModel(&manager->Model, () => RaisePropertyChanged(string.Empty)));
    }

    public unsafe global::IWireframePolygonManager* RawNativeModel
    {
      get 
      {
        var ret = m_spNativeModel.GetNativeModel();
        GC.KeepAlive(this);
        return ret; 
      }
    }

    private Action<ICommand> m_CommandDestroyer;
    private readonly List<Delegate> m_PropertyDestroyers = new List<Delegate>();

    protected void RegisterBoolPropertyDestroyer(Action<EditableBoolViewModel> setter)
    { 
      // Each registered setter is kept until disposal, when DestroyDataMembers calls it with null.
      m_PropertyDestroyers.Add(setter);
      GC.KeepAlive(this);
    }

    /// <summary>
    /// Takes setters for EditableGeometryTypeViewModel values; they share the same untyped list as
    /// the bool setters.
    /// </summary>
    protected void RegisterGeometryTypePropertyDestroyer(Action<ZENVEVEL.Interop.WireframePolygonManagerViewModel.EditableGeometryTypeViewModel> setter)
    { 
      m_PropertyDestroyers.Add(setter);
      GC.KeepAlive(this);
    }

    private void DestroyDataMembers()
    {
      if(m_CommandDestroyer != null)
      {
        m_CommandDestroyer(null);
        m_CommandDestroyer = null;
      }
      foreach(var destroyer in m_PropertyDestroyers)
      {
        // DynamicInvoke lets one loop call delegates with different parameter types, each with a
        // single null argument. The model handle is reset only after every destroyer has run.
        destroyer.DynamicInvoke(new object[]{null});
      }
      m_spNativeModel.reset();
      if(!this.m_IsDisposed)
      {
        this.m_IsDisposed = true;
      }
    }

    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAsAttribute(UnmanagedType.U1)] 
    bool disposing)
    {
      if (disposing)
      {
        try
        {
          DestroyDataMembers();
        }
        finally
        {
          try
          {
            // Runs even if DestroyDataMembers throws; the observer made on the manager's Model is
            // disposed before the handle holding the manager.
            m_spModelObserverImpl.Dispose();
          }
          finally
          {
            try
            {
              m_spNativeModel.Dispose();
            }
            finally
            {
            }
          }
        }
      }
    }



    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
      GC.KeepAlive(this);      
    }


      #endregion

      #region Implementation of INotifyPropertyChanged

      protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs args)
      {
        var effectiveHandler = this.PropertyChanged; 
        if (effectiveHandler != null) 
        { 
            effectiveHandler(sender, args);
        }
      }

      public virtual void RaisePropertyChanged(string propertyName)
      {
        raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
      }

  #endregion

      public virtual bool HasErrors
      {
          get
          {
              return false;
          }
      }

      public virtual System.Collections.IEnumerable GetErrors(string propertyName)
      {
          // No errors are recorded on this view model: HasErrors is always false.
          return System.Array.Empty<object>();
      }
}
}
