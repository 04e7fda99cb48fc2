/*
 * Base view model that owns a native editable geometry-type value through a handle, plus an
 * observer handle whose callback raises PropertyChanged("Value") when the native model changes. It
 * supplies change and error notification through instance-locked delegate fields. Teardown has a
 * fixed order: the command and property destroyers registered by subclasses are each called with
 * null to clear their targets, then the model handle is reset, then the observer handle and model
 * handle are disposed.
 */
using CNCSoftware.MVVM;
using ZENVEVEL.Interop;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;

namespace ManagedUI.Interop {
[TypeConverter(typeof (ExpandableObjectConverter))]
public partial class EditableViewModelBase5 : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable {
  private PropertyChangedEventHandler m_PropertyChanged;
  private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChanged;
  /// <summary>
  /// The native record behind this handle holds the value pointer in its first 8 bytes, which
  /// RawNativeModel reads. The handle is reset in ReleaseResources and disposed last in Dispose.
  /// </summary>
  protected readonly NativeWireframeModelHandle m_spNativeModel;
  private readonly NativeModelObserverHandle7 m_spModelObserverImpl;
  private bool m_IsDisposed;
  /// <summary>
  /// Multicast chain of command setters. ReleaseResources calls the whole chain once with null and
  /// then drops it.
  /// </summary>
  private Action<ICommand> m_CommandDestroyer;
  /// <summary>
  /// Setters taking one reference argument, stored as plain Delegate so that differently typed
  /// setters fit in one list. They are called through DynamicInvoke.
  /// </summary>
  private readonly List<Delegate> m_PropertyDestroyers;

  /// <summary>
  /// Holds the host's enum value for the life of the view model, with an observer of its model
  /// that reports its changes here.
  /// </summary>
  protected unsafe EditableViewModelBase5(IWireframePolygonManager.IEditableGeometryType* value) {
    this.m_PropertyDestroyers = new List<Delegate>();
    this.m_spNativeModel = new NativeWireframeModelHandle(value);
    // The observer watches the address of the value's Model. Its lambda captures this and raises
    // PropertyChanged for Value on each callback.
    this.m_spModelObserverImpl = new NativeModelObserverHandle7(Module1.ObserveModel(&value->Value.Model, () => RaisePropertyChanged("Value")));
  }

  public virtual event PropertyChangedEventHandler PropertyChanged {
    // Synchronized locks on the instance, so a concurrent add and remove cannot overwrite each
    // other's combined delegate.
    [MethodImpl(MethodImplOptions.Synchronized)] add {
      this.m_PropertyChanged = (PropertyChangedEventHandler) Delegate.Combine((Delegate) this.m_PropertyChanged, (Delegate) value);
      // Keeps this instance reachable until the accessor has finished.
      GC.KeepAlive(this);
    }
    [MethodImpl(MethodImplOptions.Synchronized)] remove {
      this.m_PropertyChanged = (PropertyChangedEventHandler) Delegate.Remove((Delegate) this.m_PropertyChanged, (Delegate) value);
      GC.KeepAlive(this);
    }
  }

  [SpecialName]
  protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs args) {
    // Copying the handler to a local first means a handler removed on another thread after the
    // null check cannot turn the call into a null invocation.
    PropertyChangedEventHandler changedEventHandler = this.m_PropertyChanged;
    if (changedEventHandler == null)
      return;
    changedEventHandler((object) sender, args);
  }

  public virtual void RaisePropertyChanged(string propertyName) {
    this.raise_PropertyChanged((object) this, new PropertyChangedEventArgs(propertyName));
  }

  public virtual bool HasErrors {
    [return: MarshalAs(UnmanagedType.U1)] get;
  }

  public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged {
    [MethodImpl(MethodImplOptions.Synchronized)] add {
      this.m_ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>) Delegate.Combine((Delegate) this.m_ErrorsChanged, (Delegate) value);
      GC.KeepAlive(this);
    }
    [MethodImpl(MethodImplOptions.Synchronized)] remove {
      this.m_ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>) Delegate.Remove((Delegate) this.m_ErrorsChanged, (Delegate) value);
      GC.KeepAlive(this);
    }
  }

  [SpecialName]
  protected virtual void raise_ErrorsChanged(object sender, DataErrorsChangedEventArgs args) {
    EventHandler<DataErrorsChangedEventArgs> errorsChangedEventHandler = this.m_ErrorsChanged;
    if (errorsChangedEventHandler == null)
      return;
    errorsChangedEventHandler((object) sender, args);
  }

  public void RaiseErrorsChanged(string propertyName) {
    this.raise_ErrorsChanged((object) this, new DataErrorsChangedEventArgs(propertyName));
  }

  public unsafe IWireframePolygonManager.IEditableGeometryType* RawNativeModel {
    get {
      // The pointer is read through the handle on every call instead of being cached in the view
      // model.
      IWireframePolygonManager.IEditableGeometryType* geometryTypePtr = this.m_spNativeModel.GetModelPointer();
      GC.KeepAlive(this);
      return geometryTypePtr;
    }
  }

  private void ReleaseResources() {
    object[] objArray;
    // Commands are cleared first, then the property setters run, and only then is the native model
    // handle reset.
    Action<ICommand> action = this.m_CommandDestroyer;
    if (action != null) {
      action(null);
      this.m_CommandDestroyer = (Action<ICommand>) null;
    }
    using (List<Delegate>.Enumerator enumerator = this.m_PropertyDestroyers.GetEnumerator()) {
      while (enumerator.MoveNext()) {
        Delegate current = enumerator.Current;
        // A fresh one-element array holding null makes each destroyer receive null as its only
        // argument. A delegate expecting a different number of parameters would throw
        // TargetParameterCountException.
        objArray = new object[1];
        objArray[0] = (object) null;
        current.DynamicInvoke(objArray);
      }
    }
    this.m_spNativeModel.reset();
    if (this.m_IsDisposed)
      return;
    this.m_IsDisposed = true;
  }

  protected void RegisterCommandDestroyer(Action<ICommand> setter) {
    // Delegate.Combine appends to the chain, so a setter registered twice is called twice.
    // Combining onto a null chain yields just the new setter.
    this.m_CommandDestroyer = (Action<ICommand>) Delegate.Combine((Delegate) this.m_CommandDestroyer, (Delegate) setter);
    GC.KeepAlive(this);
  }

  [HandleProcessCorruptedStateExceptions]
  protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
    // The nested finally blocks make every step run even if an earlier one throws:
    // ReleaseResources first, then the observer handle, then the model handle. When disposing is
    // false, nothing is released here.
    if (disposing) {
      try {
        this.ReleaseResources();
      } finally {
        try {
          ((IDisposable) this.m_spModelObserverImpl).Dispose();
        } finally {
          ((IDisposable) this.m_spNativeModel).Dispose();
        }
      }
    }
  }

  public void Dispose() {
    this.Dispose(true);
    // Finalization is suppressed after managed disposal has run.
    GC.SuppressFinalize((object) this);
    GC.KeepAlive(this);
  }

    public virtual System.Collections.IEnumerable GetErrors(string propertyName)
    {
        // No errors are recorded on this view model: HasErrors is always false.
        return System.Array.Empty<object>();
    }
}
}
