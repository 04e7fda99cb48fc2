/*
 * Base view model over the native surface-ruled-lofted manager. It implements property and error
 * change events by hand, exposes the raw manager pointer, and keeps destroyer callbacks that set
 * owned properties and commands back to null. Derived setters register a destroyer when given a
 * non-null value. Dispose(true) runs the command destroyers, then the property destroyers, then
 * resets the native model, and finally disposes the observer and the native handle. Error
 * reporting is fixed: HasErrors returns false and GetErrors returns an empty sequence.
 */
namespace ManagedUI.Interop
{
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.Runtime.CompilerServices;
  using global::System.Runtime.ExceptionServices;
  using System.Runtime.InteropServices;
  using System.Windows.Input;

  [TypeConverter(typeof(ExpandableObjectConverter))]
  public partial class ObservableViewModel2 : INotifyPropertyChanged,
    INotifyDataErrorInfo,
    IDisposable
  {
    PropertyChangedEventHandler PropertyChanged0;
    EventHandler<DataErrorsChangedEventArgs> ErrorsChanged0;
    protected readonly SurfaceRuledLoftedManagerHandle m_spNativeModel;
    readonly ModelObserverHandle16 m_spModelObserverImpl;
    bool m_IsDisposed;
    /// <summary>
    /// A multicast delegate: invoking it once with null runs every registered command setter in
    /// registration order.
    /// </summary>
    Action<ICommand> m_CommandDestroyer;
    /// <summary>
    /// Setters for several view-model types share this list, so they are stored as Delegate and
    /// called through DynamicInvoke with one null argument.
    /// </summary>
    readonly List<Delegate> m_PropertyDestroyers;

    void DisposeManaged() {
      // Commands are released first: each setter receives null, stores it and disposes the
      // previous command if that command is IDisposable.
      if (m_CommandDestroyer != null) {
        m_CommandDestroyer(null);
        m_CommandDestroyer = null;
      }
      // Setters must not register when given null, because adding to this list while the foreach
      // runs would throw InvalidOperationException.
      foreach (Delegate setter_args in m_PropertyDestroyers) {
        setter_args.DynamicInvoke(new object[] { null });
      }
      // The native model is reset only after all managed properties are released, and before
      // Dispose disposes the handle itself.
      m_spNativeModel.reset();
      if (!m_IsDisposed) {
        m_IsDisposed = true;
      }
    }

    void DisposeUnmanaged() {
    }

    public virtual event PropertyChangedEventHandler PropertyChanged {
      // Synchronized locks on this instance, so concurrent add and remove calls cannot lose a
      // subscriber while the immutable delegate is rebuilt.
      [MethodImpl(MethodImplOptions.Synchronized)]
      add {
        PropertyChanged0 = (global::System.ComponentModel.PropertyChangedEventHandler) global::System.Delegate.Combine(PropertyChanged0, value);
        GC.KeepAlive(this);
      }

      [MethodImpl(MethodImplOptions.Synchronized)]
      remove {
        PropertyChanged0 = (global::System.ComponentModel.PropertyChangedEventHandler) global::System.Delegate.Remove(PropertyChanged0, value);
        GC.KeepAlive(this);
      }
    }

    [SpecialName]
    protected virtual void raise_PropertyChanged(object sender, global::System.ComponentModel.PropertyChangedEventArgs args) {
      // Copying the field to a local means a handler removed on another thread between the check
      // and the call cannot cause a NullReferenceException.
      PropertyChangedEventHandler eh = PropertyChanged0;
      if (eh != null) eh(sender, args);
    }

    public virtual void RaisePropertyChanged(string propertyName) {
      raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }

    public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged {
      [MethodImpl(MethodImplOptions.Synchronized)]
      add {
        ErrorsChanged0 = (EventHandler<global::System.ComponentModel.DataErrorsChangedEventArgs>) global::System.Delegate.Combine(ErrorsChanged0, value);
        GC.KeepAlive(this);
      }

      [MethodImpl(MethodImplOptions.Synchronized)]
      remove {
        ErrorsChanged0 = (EventHandler<global::System.ComponentModel.DataErrorsChangedEventArgs>) global::System.Delegate.Remove(ErrorsChanged0, value);
        GC.KeepAlive(this);
      }
    }

    [SpecialName]
    protected virtual void raise_ErrorsChanged(object sender, DataErrorsChangedEventArgs args) {
      EventHandler<DataErrorsChangedEventArgs> eh = ErrorsChanged0;
      if (eh != null) eh(sender, args);
    }

    public void RaiseErrorsChanged(string propertyName) {
      raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
    }

    /// <summary>
    ///Property which returns the underlaying native model proxy object.
    ///</summary>
    public unsafe ISurfaceRuledLoftedManager* RawNativeModel {
      get {
        ISurfaceRuledLoftedManager* O_return_val = m_spNativeModel.GetManager ();
        GC.KeepAlive(this);
        return O_return_val;
      }
    }

    protected void RegisterBoolPropertyDestroyer(Action<global::ManagedUI.Interop.EditableBoolViewModel> setter) {
      m_PropertyDestroyers.Add(setter);
      GC.KeepAlive(this);
    }

    protected void RegisterEntityReferencePropertyDestroyer(Action<global::MCCoreBase.ViewModels.Entity.EntityReferenceViewModelCollection> setter) {
      m_PropertyDestroyers.Add(setter);
      GC.KeepAlive(this);
    }

    protected void RegisterGeometryTypePropertyDestroyer(Action<global::ZENVEVEL.ViewModels.SurfaceRuledLoftedManagerViewModel.EditableGeometryTypeViewModel> setter) {
      m_PropertyDestroyers.Add(setter);
      GC.KeepAlive(this);
    }

    protected void RegisterSyncMethodPropertyDestroyer(Action<global::ZENVEVEL.ViewModels.SurfaceRuledLoftedManagerViewModel.EditableSyncMethodViewModel> setter) {
      m_PropertyDestroyers.Add(setter);
      GC.KeepAlive(this);
    }

    protected void RegisterCommandDestroyer(Action<ICommand> setter) {
      // Combine appends, so registering the same setter twice makes it run twice at disposal.
      m_CommandDestroyer = (Action<ICommand>) global::System.Delegate.Combine(m_CommandDestroyer, setter);
      GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
      // The nested finally blocks make sure the observer and then the native model are disposed
      // even if an earlier step throws. When disposing is false, nothing is released.
      if (disposing) {
        try {
          DisposeManaged();
        }
        finally {
          try {
            m_spModelObserverImpl.Dispose();
          }
          finally {
            m_spNativeModel.Dispose();
          }
        }
      }
    }

    public void Dispose() {
      Dispose(true);
      GC.SuppressFinalize(this);
      GC.KeepAlive(this);
    }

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
