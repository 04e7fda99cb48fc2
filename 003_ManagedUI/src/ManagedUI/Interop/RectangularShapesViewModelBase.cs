/*
 * Base view model for the rectangular-shapes dialog. It holds a native manager through a handle
 * and an observer handle whose callback raises PropertyChanged with an empty name, the
 * INotifyPropertyChanged signal that every property may have changed. Subclasses register setters
 * for their bool and geometry-type child view models. On disposal each of those setters is called
 * with null to clear its child, the model handle is reset, and the observer and model handles are
 * disposed in that order. HasErrors is always false.
 */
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
public partial class RectangularShapesViewModelBase : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable {
  private PropertyChangedEventHandler m_PropertyChanged;
  private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChanged;
  /// <summary>
  /// The native record behind this handle holds the manager pointer in its first 8 bytes. The
  /// handle is reset in ReleaseResources and disposed last.
  /// </summary>
  protected readonly NativeRectangularModelHandle m_spNativeModel;
  /// <summary>
  /// Owns the observer created in the manager constructor, so change callbacks are tied to this
  /// view model's lifetime until Dispose.
  /// </summary>
  private readonly NativeRectangularObserverHandle m_spModelObserverImpl;
  private bool m_IsDisposed;
  private Action<ICommand> m_CommandDestroyer;
  /// <summary>
  /// Filled by RegisterBoolDestroyer and RegisterGeometryTypeDestroyer in registration order. Each
  /// entry is called once with null during release.
  /// </summary>
  private readonly List<Delegate> m_PropertyDestroyers;

  private void ReleaseResources() {
    object[] objArray;
    // The whole multicast chain runs: if three command setters were combined, all three receive
    // null before the chain is dropped.
    Action<ICommand> action = this.m_CommandDestroyer;
    if (action != null) {
      action(null);
      this.m_CommandDestroyer = (Action<ICommand>) null;
    }
    using (List<Delegate>.Enumerator enumerator = this.m_PropertyDestroyers.GetEnumerator()) {
      while (enumerator.MoveNext()) {
        Delegate current = enumerator.Current;
        // Each destroyer is given a single null argument through DynamicInvoke, whatever its
        // declared parameter type.
        objArray = new object[1];
        objArray[0] = (object) null;
        current.DynamicInvoke(objArray);
      }
    }
    // The reset happens only after every destroyer has run, so child view models are cleared while
    // the manager pointer is still held.
    this.m_spNativeModel.reset();
    if (this.m_IsDisposed)
      return;
    this.m_IsDisposed = true;
  }

  public virtual event PropertyChangedEventHandler PropertyChanged {
    [MethodImpl(MethodImplOptions.Synchronized)] add {
      this.m_PropertyChanged = (PropertyChangedEventHandler) Delegate.Combine((Delegate) this.m_PropertyChanged, (Delegate) value);
      GC.KeepAlive(this);
    }
    [MethodImpl(MethodImplOptions.Synchronized)] remove {
      this.m_PropertyChanged = (PropertyChangedEventHandler) Delegate.Remove((Delegate) this.m_PropertyChanged, (Delegate) value);
      GC.KeepAlive(this);
    }
  }

  [SpecialName]
  protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs args) {
    PropertyChangedEventHandler changedEventHandler = this.m_PropertyChanged;
    if (changedEventHandler == null)
      return;
    changedEventHandler(sender, args);
  }

  public virtual void RaisePropertyChanged(string propertyName) {
    // Raises the event with this instance as the sender. An empty name, as the observer sends,
    // tells bindings to refresh every property.
    this.raise_PropertyChanged((object) this, new PropertyChangedEventArgs(propertyName));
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
    errorsChangedEventHandler(sender, args);
  }

  public void RaiseErrorsChanged(string propertyName) {
    this.raise_ErrorsChanged((object) this, new DataErrorsChangedEventArgs(propertyName));
  }

  /// <summary>
  /// Kept for RectangularShapesViewModel's constructor without a manager.
  /// </summary>
  protected RectangularShapesViewModelBase() {
  }

  /// <summary>
  /// Holds the host's manager for the life of the view model, with an observer of the manager's
  /// model that reports its changes here.
  /// </summary>
  protected unsafe RectangularShapesViewModelBase(IWireframeRectangularShapesManager* manager) {
    this.m_PropertyDestroyers = new List<Delegate>();
    this.m_spNativeModel = new NativeRectangularModelHandle(manager);
    // The observer watches the manager's Model, and the pointer it returns is cast to the
    // rectangular observer type before the handle takes ownership of it.
    this.m_spModelObserverImpl = new NativeRectangularObserverHandle((RectangularObserverImpl*) Module1.ObserveModel(&manager->Model, () => RaisePropertyChanged(string.Empty)));
  }

  public unsafe IWireframeRectangularShapesManager* RawNativeModel {
    get {
      // Read fresh from the handle on each access.
      IWireframeRectangularShapesManager* managerPtr = this.m_spNativeModel.GetRectangularModelPointer();
      GC.KeepAlive(this);
      return managerPtr;
    }
  }

  protected void RegisterBoolDestroyer(Action<EditableBoolViewModel> setter) {
    // Duplicates are not checked, so registering the same property twice queues two calls with
    // null.
    this.m_PropertyDestroyers.Add((Delegate) setter);
    GC.KeepAlive(this);
  }

  protected void RegisterGeometryTypeDestroyer(Action<ZENVEVEL.Interop.WireframeRectangularShapesManagerViewModel.EditableGeometryTypeViewModel> setter) {
    // Geometry-type setters share the same list as the bool setters; the list stores plain
    // Delegate so both types fit.
    this.m_PropertyDestroyers.Add((Delegate) setter);
    GC.KeepAlive(this);
  }

  [HandleProcessCorruptedStateExceptions]
  protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
    // Same order and nesting as the editable base: release, then observer, then model. When
    // disposing is false, nothing is done.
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
    GC.SuppressFinalize((object) this);
    GC.KeepAlive(this);
  }

    public virtual bool HasErrors
    {
        get
        {
            // Virtual so that a derived view model can override it; the base itself reports no
            // errors.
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
