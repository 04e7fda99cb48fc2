/*
 * Base for editable geometry-type view models. It follows the same event, raw-pointer and
 * destroyer design as the manager-level base, but wraps a geometry-type handle and observer and
 * offers only a command-destroyer registrar. Dispose(true) clears commands through the destroyer
 * chain, invokes any property destroyers, resets the native handle, and then disposes the observer
 * and the handle. Change events are hand-written with synchronized accessors and are raised with
 * this as the sender.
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
  public partial class ValidatableViewModel : INotifyPropertyChanged,
    INotifyDataErrorInfo,
    IDisposable
  {
    PropertyChangedEventHandler PropertyChanged0;
    EventHandler<DataErrorsChangedEventArgs> ErrorsChanged0;
    protected readonly GeometryTypeHandle m_spNativeModel;
    readonly GeometryTypeObserver m_spModelObserverImpl;
    bool m_IsDisposed;
    Action<ICommand> m_CommandDestroyer;
    /// <summary>
    /// Each entry is invoked with a single null argument at disposal, so each must accept a null
    /// reference.
    /// </summary>
    readonly List<Delegate> m_PropertyDestroyers;

    void DisposeManaged() {
      // Each registered setter stores null and disposes the command it held, so commands are
      // released before the native handle is reset.
      if (m_CommandDestroyer != null) {
        m_CommandDestroyer(null);
        m_CommandDestroyer = null;
      }
      // The list must not change during this loop: a setter that registered on null would make the
      // enumerator throw.
      foreach (Delegate setter_args in m_PropertyDestroyers) {
        setter_args.DynamicInvoke(new object[] { null });
      }
      m_spNativeModel.reset();
      // The flag only ever goes from false to true. Nothing here checks it first, so a second call
      // reruns the destroyers and the reset.
      if (!m_IsDisposed) {
        m_IsDisposed = true;
      }
    }

    void DisposeUnmanaged() {
    }

    public virtual event PropertyChangedEventHandler PropertyChanged {
      [MethodImpl(MethodImplOptions.Synchronized)]
      add {
        // Delegates are immutable, so Combine returns a new one. The Synchronized lock on this
        // keeps concurrent subscriptions from overwriting each other.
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
      // The local copy guards against the field becoming null between the null check and the call.
      PropertyChangedEventHandler eh = PropertyChanged0;
      if (eh != null) eh(sender, args);
    }

    public virtual void RaisePropertyChanged(string propertyName) {
      raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }

    /// <summary>
    /// Get-only, so only a constructor or initializer of this class can give it a value.
    /// </summary>
    public virtual bool HasErrors { [return: MarshalAsAttribute(UnmanagedType.U1)] get; }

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
    public unsafe ISurfaceRuledLoftedManager.IEditableGeometryType* RawNativeModel {
      get {
        // The handle reads the interface pointer from the first word of its native block.
        // KeepAlive keeps this object reachable until that read returns.
        ISurfaceRuledLoftedManager.IEditableGeometryType* O_return_val = m_spNativeModel.GetGeometryType ();
        GC.KeepAlive(this);
        return O_return_val;
      }
    }

    protected void RegisterCommandDestroyer(Action<ICommand> setter) {
      m_CommandDestroyer = (Action<ICommand>) global::System.Delegate.Combine(m_CommandDestroyer, setter);
      GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
      // The observer is disposed before the handle, each in its own finally, so an exception in
      // DisposeManaged does not skip either of them.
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

        public virtual System.Collections.IEnumerable GetErrors(string propertyName)
        {
            // No errors are recorded on this view model: HasErrors is always false.
            return System.Array.Empty<object>();
        }
  }
}
