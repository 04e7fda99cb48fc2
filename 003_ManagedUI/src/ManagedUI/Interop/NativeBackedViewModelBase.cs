using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace ManagedUI.Interop
{
  [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
  public partial class NativeBackedViewModelBase
    : System.ComponentModel.INotifyPropertyChanged
    , System.ComponentModel.INotifyDataErrorInfo
    , System.IDisposable
  {
    // "Members Start" and "Members End" comments required!
    //---------------------- Members Start ----------------------
    System.ComponentModel.PropertyChangedEventHandler m_PropertyChanged;
    System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs> m_ErrorsChanged;

    // Keep this for the life of the viewmodel
    protected readonly global::NativeSphereManagerHandle m_spNativeModel;
    /// <summary>
    /// The observer handle is disposed before the native model handle in Dispose.
    /// </summary>
    readonly global::NativeObserverHandle m_spModelObserverImpl;

    bool m_IsDisposed;
    /// <summary>
    /// This is a multicast delegate, so one call with null clears every registered command
    /// property.
    /// </summary>
    System.Action<System.Windows.Input.ICommand> m_CommandDestroyer; // Dispose operation for the command view model
    /// <summary>
    /// The setters take different view model types, so they are stored as Delegate and invoked with
    /// DynamicInvoke.
    /// </summary>
    readonly System.Collections.Generic.List<System.Delegate> m_PropertyDestroyers; // Dispose operation for each property view model
    //----------------------- Members End -----------------------

    /// <summary>
    /// Holds the host's manager for the life of the view model, with an observer of the manager's
    /// model that reports its changes here.
    /// </summary>
    protected unsafe NativeBackedViewModelBase(global::IPrimitiveSphereManager* manager)
    {
      m_PropertyDestroyers = new System.Collections.Generic.List<System.Delegate>();
      m_spNativeModel = new global::NativeSphereManagerHandle(manager);
      m_spModelObserverImpl = new global::NativeObserverHandle((OpaqueBlock034*)Module1.ObserveModel(&manager->Model, () => RaisePropertyChanged(string.Empty)));
    }

    public virtual event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
    {
      // Synchronized locks on this instance, so concurrent add and remove calls cannot lose a
      // handler.
      [MethodImpl(MethodImplOptions.Synchronized)] add { m_PropertyChanged = (System.ComponentModel.PropertyChangedEventHandler)System.Delegate.Combine(m_PropertyChanged, value); GC.KeepAlive(this); }
      [MethodImpl(MethodImplOptions.Synchronized)] remove { m_PropertyChanged = (System.ComponentModel.PropertyChangedEventHandler)System.Delegate.Remove(m_PropertyChanged, value); GC.KeepAlive(this); }
    }
    /// <summary>
    /// The handler is copied to a local so that a removal between the null check and the call
    /// cannot cause a null invocation.
    /// </summary>
    [SpecialName] protected virtual void raise_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs args) { var handler = this.m_PropertyChanged; if (handler != null) handler(sender, args); }

    public virtual void RaisePropertyChanged(string propertyName)
    {
      this.raise_PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }

    public virtual event System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs> ErrorsChanged
    {
      [MethodImpl(MethodImplOptions.Synchronized)] add { m_ErrorsChanged = (System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs>)System.Delegate.Combine(m_ErrorsChanged, value); GC.KeepAlive(this); }
      [MethodImpl(MethodImplOptions.Synchronized)] remove { m_ErrorsChanged = (System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs>)System.Delegate.Remove(m_ErrorsChanged, value); GC.KeepAlive(this); }
    }
    [SpecialName] protected virtual void raise_ErrorsChanged(object sender, System.ComponentModel.DataErrorsChangedEventArgs args) { var handler = this.m_ErrorsChanged; if (handler != null) handler(sender, args); }

    public void RaiseErrorsChanged(string propertyName)
    {
      this.raise_ErrorsChanged(this, new System.ComponentModel.DataErrorsChangedEventArgs(propertyName));
    }

    /// <summary>
    /// Raw pointer to the native layer model
    /// </summary>
    public unsafe global::IPrimitiveSphereManager* RawNativeModel
    {
      get
      {
        // The returned raw pointer stays valid only while m_spNativeModel has not been reset or
        // disposed.
        var result = m_spNativeModel.GetSphereManager();
        GC.KeepAlive(this);
        return result;
      }
    }

    protected void RegisterBoolPropertyDestroyer(System.Action<EditableBoolViewModel> setter)
    {
      m_PropertyDestroyers.Add(setter);
      GC.KeepAlive(this);
    }

    protected void RegisterDoublePropertyDestroyer(System.Action<EditableDoubleViewModel> setter)
    {
      m_PropertyDestroyers.Add(setter);
      GC.KeepAlive(this);
    }

    /// <summary>
    /// Registered setters are combined into one multicast delegate. A setter registered twice
    /// therefore runs twice, and the second run is a no-op once the property is already null.
    /// </summary>
    protected void RegisterCommandDestroyer(System.Action<System.Windows.Input.ICommand> setter)
    {
      m_CommandDestroyer = (System.Action<System.Windows.Input.ICommand>)System.Delegate.Combine(m_CommandDestroyer, setter);
      GC.KeepAlive(this);
    }

    #region IDisposable Support

    //---------------------- Dispose Start ----------------------
    /// <summary>
    /// Release all unmanaged and managed memory allocations.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      if (disposing)
        try
        {
          // Clear all command view models
          if (m_CommandDestroyer != null)
          {
            // Each setter receives null, which disposes the command it holds.
            m_CommandDestroyer(null);
            m_CommandDestroyer = null;
          }

          // Clear all property view model
          foreach (var property in m_PropertyDestroyers)
            property.DynamicInvoke(new object[] { null });

          // Set the model's reference to null to remove the link/ownership to the model
          m_spNativeModel.reset();

          if (m_IsDisposed == false)
          {
            m_IsDisposed = true;
          }
        }
        finally
        {
          try
          {
            // The nested finally blocks make sure the observer and then the native model handle
            // are both disposed, even if an earlier step throws.
            m_spModelObserverImpl.Dispose();
          }
          finally
          {
            m_spNativeModel.Dispose();
          }
        }
    }
    //----------------------- Dispose End -----------------------

    /// <summary>
    /// Public interface to managed dispose
    /// </summary>
    public void Dispose()
    {
      // Dispose(true) runs first. GC.SuppressFinalize then skips finalization, because the managed
      // release has already happened.
      Dispose(true);
      // Suppress finalization.
      GC.SuppressFinalize(this);
      GC.KeepAlive(this);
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
