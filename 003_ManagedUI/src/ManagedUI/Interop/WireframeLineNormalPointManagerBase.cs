/*
 * Binds a view model to a native line-normal-point manager through two handles. The model handle
 * keeps the manager pointer, and the observer handle keeps an observer that Module1 registers on
 * the manager's Model, which raises PropertyChanged with an empty name. Derived view models reach
 * the manager through RawNativeModel and may override the virtual RaisePropertyChanged that the
 * observer calls. Dispose(true) tears down in order: data members, then the observer handle, then
 * the model handle. Each step sits in a finally, so a throw in one still lets the later ones run.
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
  public partial class WireframeLineNormalPointManagerBase : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable
  {

    public virtual event PropertyChangedEventHandler PropertyChanged;
    public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;

    protected virtual void raise_ErrorsChanged(object sender, DataErrorsChangedEventArgs args)
    {
      // The handler is copied to a local first, so a handler removed on another thread after the
      // null check cannot leave a null delegate to invoke.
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

    protected readonly NativeLineNormalPointModelHandle m_spNativeModel;

    private readonly NativeLineNormalPointObserverHandle m_spModelObserverImpl;

    /// <summary>
    /// Holds the host's manager for the life of the view model, with an observer of the manager's
    /// model that reports its changes here.
    /// </summary>
    protected unsafe WireframeLineNormalPointManagerBase(global::IWireframeLineNormalPointManager* manager)
    {
      m_spNativeModel = new NativeLineNormalPointModelHandle(manager);
      // The observer is created on the address of manager->Model; an empty property name tells
      // bindings that every property may have changed.
      m_spModelObserverImpl = new NativeLineNormalPointObserverHandle((OpaqueBlock134*)Module1.ObserveModel(&manager->Model, () => RaisePropertyChanged(string.Empty)));
    }

    /// <summary>
    /// The dialog base's parameterless constructor builds on this one: no manager, no observer.
    /// </summary>
    protected WireframeLineNormalPointManagerBase()
    {
    }

    #region Implementation of IDisposable

    private bool m_IsDisposed;
    /// <summary>
    /// The finalizer passes false, and this class's Dispose(bool) acts only when disposing is true,
    /// so finalization releases nothing here; overrides still run their own false branch.
    /// </summary>
    ~WireframeLineNormalPointManagerBase()
    {
      Dispose(false);
    }

    public unsafe global::IWireframeLineNormalPointManager* RawNativeModel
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

    private void DestroyDataMembers()
    {
      if(m_CommandDestroyer != null)
      {
        // Each destroyer is called with a single null argument; DynamicInvoke is used because the
        // list holds delegates whose parameter types differ. The model reset comes after all of
        // them.
        m_CommandDestroyer(null);
        m_CommandDestroyer = null;
      }
      foreach(var destroyer in m_PropertyDestroyers)
      {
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
            // Runs even if DestroyDataMembers throws; the observer, made on the manager's Model,
            // is disposed before the handle that holds the manager.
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
