/*
 * Connects a view model to a native point-dynamic manager. NativePointDynamicModelHandle holds the
 * manager pointer, and NativePointDynamicObserverHandle holds an observer on the manager's Model
 * that calls RaisePropertyChanged with an empty name. RawNativeModel is how derived classes reach
 * the manager, and RaisePropertyChanged is virtual so they can add follow-on notices. Teardown
 * through Dispose(true) destroys data members, then disposes the observer handle, then the model
 * handle. Nested finally blocks keep the later releases running when an earlier one throws.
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
  public partial class WireframePointDynamicManagerBase : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable
  {

    public virtual event PropertyChangedEventHandler PropertyChanged;
    public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;

    protected virtual void raise_ErrorsChanged(object sender, DataErrorsChangedEventArgs args)
    {
      // Copying the event to a local before testing it avoids invoking a delegate that another
      // thread emptied after the check.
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

    protected readonly NativePointDynamicModelHandle m_spNativeModel;

    private readonly NativePointDynamicObserverHandle m_spModelObserverImpl;

    /// <summary>
    /// Holds the host's manager for the life of the view model, with an observer of the manager's
    /// model that reports its changes here.
    /// </summary>
    protected unsafe WireframePointDynamicManagerBase(global::IWireframePointDynamicManager* manager)
    {
      m_spNativeModel = new NativePointDynamicModelHandle(manager);
      // Module1.ObserveModel is given the address of manager->Model and a callback; the empty name
      // it raises means all properties may have changed.
      m_spModelObserverImpl = new NativePointDynamicObserverHandle((NativePointDynamicObserverImpl*)Module1.ObserveModel(&manager->Model, () => RaisePropertyChanged(string.Empty)));
    }

    /// <summary>
    /// The dialog base's parameterless constructor builds on this one: no manager, no observer.
    /// </summary>
    protected WireframePointDynamicManagerBase()
    {
    }

    #region Implementation of IDisposable

    private bool m_IsDisposed;
    /// <summary>
    /// Dispose(false) does nothing in this class because only the disposing branch releases
    /// anything; a derived override still gets its false branch.
    /// </summary>
    ~WireframePointDynamicManagerBase()
    {
      Dispose(false);
    }

    public unsafe global::IWireframePointDynamicManager* RawNativeModel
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
        m_CommandDestroyer(null);
        m_CommandDestroyer = null;
      }
      foreach(var destroyer in m_PropertyDestroyers)
      {
        // Each registered destroyer is called with null through DynamicInvoke, which accepts
        // delegates of any parameter type in the list. The native model handle is reset
        // afterwards.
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
            // In a finally so it runs even when DestroyDataMembers throws; the observer on the
            // manager's Model goes before the handle holding the manager.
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
