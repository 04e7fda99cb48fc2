/*
 * Managed handles and base view models bring host objects into bindable WPF view models. Each
 * handle holds a pointer to a native block whose first field is a host interface pointer. The base
 * view models keep one such handle plus an observer handle whose callback raises PropertyChanged
 * with an empty name, telling bindings that every property may have changed. Setters in subclasses
 * register destroyer callbacks, and Dispose(true) runs them with null, resets the model handle,
 * then disposes the observer and the model handle in that order. DialogViewModel5 and
 * EditableViewModelBase2 add dialog commands and editor state on top.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.ExceptionServices;
using System.Windows;
using System.Windows.Input;

using MCCoreBase.Interop;
using MCCoreBase.Interop.Planes;
using ManagedUI;
using ManagedUI.Interop;
using ZENVEVEL.Interop;
using MCCoreBase.ViewModels.Entity;

public sealed partial class NativeSurfaceDraftManagerHandle
  : IDisposable {

  /// <summary>
  /// Points to the native block this handle works on; its first pointer-sized field holds the
  /// manager pointer returned below.
  /// </summary>
  private unsafe NativeLayouts.NativeBlob069* pPtr;

  /// <summary>
  /// Returns the same pointer as GetSurfaceDraftManager: both read the first field of the block at
  /// pPtr.
  /// </summary>
  public unsafe global::ISurfaceDraftManager* op_MemberSelection() {
    global::ISurfaceDraftManager* retVal = *(global::ISurfaceDraftManager**)pPtr;
    // Keeps this handle reachable until the pointer has been read, so finalization can't release
    // the block during the read.
    GC.KeepAlive(this);
    return retVal;
  }

  public unsafe global::ISurfaceDraftManager* GetSurfaceDraftManager() {
    global::ISurfaceDraftManager* retVal = *(global::ISurfaceDraftManager**)pPtr;
    GC.KeepAlive(this);
    return retVal;
  }
    
  public unsafe void reset() {
    // Hands the block to the native side to reset; NativeViewModelBase2 calls this during
    // disposal, before disposing the handle.
    Module1.ResetSurfaceDraftManager(this.pPtr);
    GC.KeepAlive(this);
  }

  #region "IDisposable Support"

  [HandleProcessCorruptedStateExceptions]
  protected void Dispose(Boolean disposing) {
    if (disposing) {
      DoDispose();
    } else {
      DoFinalize();
    }
  }

  /** Releases the unmanaged resources allocated by this object.
    */
  public void Dispose() {
    Dispose(true);
    // Resources are already released by this point, so the runtime is told not to finalize this
    // object as well.
    GC.SuppressFinalize(this);
    GC.KeepAlive(this);
  }

  #endregion
}

public sealed partial class NativeModelObserverHandle
  : IDisposable {

  /// <summary>
  /// Native observer record that reset and Dispose act on.
  /// </summary>
  private unsafe NativeLayouts.NativeRecord110* pPtr;

  public unsafe void reset(ManagedUI.Interop.OpaqueBlock048* ptr) {
    // Passes this handle's record and the caller's block to the native observer reset.
    Module1.ResetModelObserver(this.pPtr, ptr);
    GC.KeepAlive(this);
  }

  #region "IDisposable Support"

  [HandleProcessCorruptedStateExceptions]
  protected void Dispose(Boolean disposing) {
    if (disposing) {
      DoDispose();
    } else {
      DoFinalize();
    }
  }

  /** Releases the unmanaged resources allocated by this object.
    */
  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
    GC.KeepAlive(this);
  }

  #endregion
}

namespace ManagedUI.Interop {
  [TypeConverter(typeof(ExpandableObjectConverter))]
  public partial class NativeViewModelBase2
    : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable {
    public virtual event PropertyChangedEventHandler PropertyChanged;

    protected virtual void raise_PropertyChanged(Object value_0, PropertyChangedEventArgs value_1) {
      // Copying the delegate first means a handler removed on another thread between the check and
      // the call can't leave a null to invoke.
      var handler = PropertyChanged;
      if (handler != null) {
        handler(value_0, value_1);
      }
    }

    /// <summary>
    /// Passing string.Empty follows the INotifyPropertyChanged convention that all properties
    /// changed; the model observer relies on that.
    /// </summary>
    public virtual void RaisePropertyChanged(string propertyName) {
      raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }

    public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;

    protected virtual void raise_ErrorsChanged(Object value_0, DataErrorsChangedEventArgs value_1) {
      var handler = ErrorsChanged;
      if (handler != null) {
        handler(value_0, value_1);
      }
    }

    public void RaiseErrorsChanged(string propertyName) {
      raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
    }

    /// <summary>
    /// Reads the manager pointer through the handle on every access; it isn't cached here.
    /// </summary>
    public unsafe global::ISurfaceDraftManager* RawNativeModel {
      get {
        global::ISurfaceDraftManager* retVal = m_spNativeModel.GetSurfaceDraftManager();
        GC.KeepAlive(this);
        return retVal;
      }
    }

    /// <summary>
    /// Owns the manager's native block; it is reset after the destroyers run and disposed last in
    /// Dispose(true).
    /// </summary>
    protected readonly NativeSurfaceDraftManagerHandle m_spNativeModel;

    /// <summary>
    /// Keeps the model observer alive for as long as this view model; it is disposed before
    /// m_spNativeModel.
    /// </summary>
    private readonly NativeModelObserverHandle m_spModelObserverImpl;

    /// <summary>
    /// Holds the host's manager for the life of the view model, with an observer of the
    /// manager's model that reports its changes here.
    /// </summary>
    protected unsafe NativeViewModelBase2(global::ISurfaceDraftManager* manager) {
      m_spNativeModel = new NativeSurfaceDraftManagerHandle(manager);
      // The observer watches manager->Model, and its callback raises PropertyChanged with an empty
      // name, so each change in the model refreshes every binding on this view model.
      m_spModelObserverImpl = new NativeModelObserverHandle((OpaqueBlock048*)Module1.ObserveModel(&manager->Model, () => RaisePropertyChanged(string.Empty)));
    }

    private bool m_IsDisposed = false;

    /// <summary>
    /// Multicast delegate: each RegisterCommandDestroyer call adds one setter, and Dispose calls
    /// the whole chain once with null.
    /// </summary>
    private Action<ICommand> m_CommandDestroyer;

    /// <summary>
    /// Holds setters of several Action&lt;T&gt; types, so it is typed as Delegate and invoked
    /// through DynamicInvoke.
    /// </summary>
    private readonly List<Delegate> m_PropertyDestroyers = new List<Delegate>();

    /// <summary>
    /// Each registration adds one entry; the same setter registered twice runs twice on disposal.
    /// </summary>
    protected void RegisterBoolPropertyDestroyer(Action<EditableBoolViewModel> setter) {
      m_PropertyDestroyers.Add(setter);
      GC.KeepAlive(this);
    }

    protected void RegisterDoublePropertyDestroyer(Action<EditableDoubleViewModel> setter) {
      m_PropertyDestroyers.Add(setter);
      GC.KeepAlive(this);
    }

    protected void RegisterEntityReferenceCollectionDestroyer(Action<EntityReferenceViewModelCollection> setter) {
      m_PropertyDestroyers.Add(setter);
      GC.KeepAlive(this);
    }

    protected void RegisterPlaneSelectionDestroyer(Action<PlaneSelectionViewModel> setter) {
      m_PropertyDestroyers.Add(setter);
      GC.KeepAlive(this);
    }

    protected void RegisterDraftDirectionDestroyer(Action<ZENVEVEL.Interop.SurfaceDraftManagerViewModel.EditableDraftDirectionViewModel> setter) {
      m_PropertyDestroyers.Add(setter);
      GC.KeepAlive(this);
    }

    protected void RegisterGeometryTypeDestroyer(Action<ZENVEVEL.Interop.SurfaceDraftManagerViewModel.EditableGeometryTypeViewModel> setter) {
      m_PropertyDestroyers.Add(setter);
      GC.KeepAlive(this);
    }

    protected void RegisterDraftMethodDestroyer(Action<ZENVEVEL.Interop.SurfaceDraftManagerViewModel.EditableDraftMethodViewModel> setter) {
      m_PropertyDestroyers.Add(setter);
      GC.KeepAlive(this);
    }

    protected void RegisterCommandDestroyer(Action<ICommand> setter) {
      // For the command setters in these files, each non-null assignment registers another
      // destroyer; on disposal the first call sets the property to null, and the later ones find
      // null already stored and do nothing.
      m_CommandDestroyer += setter;
      GC.KeepAlive(this);
    }

    #region "IDisposable Support"

    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose(Boolean disposing) {
      // Only the disposing path does work; Dispose(false) releases nothing at this level.
      if (disposing) {
        try {
          object[] v;

          var destroyCommand = m_CommandDestroyer;

          if (destroyCommand != null) {
            // Setting each command property to null raises its PropertyChanged and disposes the
            // old command if it is IDisposable.
            destroyCommand(null);

            m_CommandDestroyer = null;
          }

          // Each property setter gets a one-element array holding null, so DynamicInvoke calls it
          // as setter(null); an exception in a setter arrives wrapped in
          // TargetInvocationException.
          foreach (var destroyProperty in m_PropertyDestroyers) {
            v = new object[1];
            v[0] = null;
            destroyProperty.DynamicInvoke(v);
          }

          // The native model is reset only after every destroyer has run, while the observer is
          // still attached.
          m_spNativeModel.reset();

          if (!m_IsDisposed) {
            m_IsDisposed = true;
          }
        }
        finally {
          // The nested finally blocks dispose the observer and then the model handle, even when a
          // destroyer, the reset or the observer's own Dispose throws.
          try {
            m_spModelObserverImpl.Dispose();
          }
          finally {
            try {
              m_spNativeModel.Dispose();
            }
            finally {}
          }
        }
      }
    }

    public void Dispose() {
      Dispose(true);
      // Everything is released by Dispose(true), so finalization is suppressed.
      GC.SuppressFinalize(this);
      GC.KeepAlive(this);
    }

    #endregion

        public virtual bool HasErrors
        {
            get
            {
                // Always false, so bindings that validate through INotifyDataErrorInfo see no
                // errors; ErrorsChanged is raised only by explicit RaiseErrorsChanged calls.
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

namespace ZENVEVEL.Interop {
  public class DialogViewModel5
    : global::ManagedUI.Interop.NativeViewModelBase2, IDisposable {
    private ICommand m_OKCommand;

    private ICommand m_ApplyCommand;

    private ICommand m_CancelCommand;

    private ICommand m_HelpCommand;

    protected unsafe DialogViewModel5(global::ISurfaceDraftManager* manager)
      : base(manager) {
    }

    /// <summary>
    /// The four dialog command properties are plain fields: setting one raises no PropertyChanged,
    /// registers no destroyer and leaves the old command undisposed, so a binding holding the old
    /// value isn't told of the change.
    /// </summary>
    public ICommand OKCommand {
      get {
        return m_OKCommand;
      }

      set {
        m_OKCommand = value;
      }
    }

    public ICommand ApplyCommand {
      get {
        return m_ApplyCommand;
      }

      set {
        m_ApplyCommand = value;
      }
    }

    public ICommand CancelCommand {
      get {
        return m_CancelCommand;
      }

      set {
        m_CancelCommand = value;
      }
    }

    public ICommand HelpCommand {
      get {
        return m_HelpCommand;
      }

      set {
        m_HelpCommand = value;
      }
    }

    #region "IDisposable Support"

    [HandleProcessCorruptedStateExceptions]
    protected override void Dispose(bool disposing) {
      if (disposing) {
        try {}
        finally {
          base.Dispose(true);
        }
      }
      else {
        try {}
        finally {
          base.Dispose(false);
        }
      }
    }

    #endregion
  }
}

public sealed partial class NativeDraftMethodHandle
  : IDisposable {

  /// <summary>
  /// Native block whose first pointer-sized field is the draft method pointer read below.
  /// </summary>
  private unsafe NativeLayouts.NativeBlob067* pPtr;

  public unsafe global::ISurfaceDraftManager.IEditableDraftMethod* op_MemberSelection() {
    global::ISurfaceDraftManager.IEditableDraftMethod* retVal = *(global::ISurfaceDraftManager.IEditableDraftMethod**)pPtr;
    GC.KeepAlive(this);
    return retVal;
  }

  public unsafe global::ISurfaceDraftManager.IEditableDraftMethod* GetDraftMethod() {
    global::ISurfaceDraftManager.IEditableDraftMethod* retVal = *(global::ISurfaceDraftManager.IEditableDraftMethod**)pPtr;
    GC.KeepAlive(this);
    return retVal;
  }
    
  public unsafe void reset() {
    // ValidatingViewModelBase calls this in Dispose(true), before disposing the handle.
    Module1.ResetDraftMethod(this.pPtr);
    GC.KeepAlive(this);
  }

  #region "IDisposable Support"

  [HandleProcessCorruptedStateExceptions]
  protected void Dispose(Boolean disposing) {
    if (disposing) {
      DoDispose();
    } else {
      DoFinalize();
    }
  }

  /** Releases the unmanaged resources allocated by this object.
    */
  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
    GC.KeepAlive(this);
  }

  #endregion
}

public sealed partial class DraftMethodObserverHandle
  : IDisposable {

  private unsafe NativeLayouts.NativeRecord108* pPtr;

  public unsafe void reset(ManagedUI.Interop.OpaqueBlock046* ptr) {
    // Forwards this handle's record and the caller's block to the native observer reset.
    Module1.ResetDraftMethodObserver(this.pPtr, ptr);
    GC.KeepAlive(this);
  }

  #region "IDisposable Support"

  [HandleProcessCorruptedStateExceptions]
  protected void Dispose(Boolean disposing) {
    if (disposing) {
      DoDispose();
    } else {
      DoFinalize();
    }
  }

  /** Releases the unmanaged resources allocated by this object.
    */
  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
    GC.KeepAlive(this);
  }

  #endregion
}

namespace ManagedUI.Interop {
  [TypeConverter(typeof(ExpandableObjectConverter))]
  public partial class ValidatingViewModelBase
    : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable {
    public virtual event PropertyChangedEventHandler PropertyChanged;

    protected virtual void raise_PropertyChanged(Object value_0, PropertyChangedEventArgs value_1) {
      var handler = PropertyChanged;
      if (handler != null) {
        handler(value_0, value_1);
      }
    }

    public virtual void RaisePropertyChanged(string propertyName) {
      raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }

    /// <summary>
    /// Get-only with no initializer, so it reads false unless a subclass overrides it.
    /// </summary>
    public virtual Boolean HasErrors { get; }

    public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;

    protected virtual void raise_ErrorsChanged(Object value_0, DataErrorsChangedEventArgs value_1) {
      var handler = ErrorsChanged;
      if (handler != null) {
        handler(value_0, value_1);
      }
    }

    public void RaiseErrorsChanged(string propertyName) {
      raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
    }

    /// <summary>
    /// Draft method pointer, read through the handle on each access.
    /// </summary>
    public unsafe global::ISurfaceDraftManager.IEditableDraftMethod* RawNativeModel {
      get {
        global::ISurfaceDraftManager.IEditableDraftMethod* retVal = m_spNativeModel.GetDraftMethod();
        GC.KeepAlive(this);
        return retVal;
      }
    }

    protected readonly NativeDraftMethodHandle m_spNativeModel;

    private readonly DraftMethodObserverHandle m_spModelObserverImpl;

    /// <summary>
    /// Holds the host's draft method value, with an observer of its model that reports its
    /// changes here.
    /// </summary>
    protected unsafe ValidatingViewModelBase(global::ISurfaceDraftManager.IEditableDraftMethod* value) {
      m_spNativeModel = new NativeDraftMethodHandle(value);
      // Observes value->Value.Model rather than the draft method itself; each change raises
      // PropertyChanged with an empty name, refreshing all bindings.
      m_spModelObserverImpl = new DraftMethodObserverHandle((OpaqueBlock046*)Module1.ObserveModel(&value->Value.Model, () => RaisePropertyChanged(string.Empty)));
    }

    private bool m_IsDisposed = false;

    private Action<ICommand> m_CommandDestroyer;

    private readonly List<Delegate> m_PropertyDestroyers = new List<Delegate>();

    /// <summary>
    /// The added setters form one multicast delegate that Dispose calls once with null and then
    /// drops.
    /// </summary>
    protected void RegisterCommandDestroyer(Action<ICommand> setter) {
      m_CommandDestroyer += setter;
      GC.KeepAlive(this);
    }

    #region "IDisposable Support"

    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose(Boolean disposing) {
      // Same teardown order as NativeViewModelBase2: command destroyers, property destroyers, the
      // native reset, then the observer and the handle in nested finally blocks, so both are
      // disposed even if an earlier step throws.
      if (disposing) {
        try {
          object[] v;

          var destroyCommand = m_CommandDestroyer;

          if (destroyCommand != null) {
            destroyCommand(null);

            m_CommandDestroyer = null;
          }

          foreach (var destroyProperty in m_PropertyDestroyers) {
            v = new object[1];
            v[0] = null;
            destroyProperty.DynamicInvoke(v);
          }

          m_spNativeModel.reset();

          if (!m_IsDisposed) {
            m_IsDisposed = true;
          }
        }
        finally {
          try {
            m_spModelObserverImpl.Dispose();
          }
          finally {
            try {
              m_spNativeModel.Dispose();
            }
            finally {}
          }
        }
      }
    }

    public void Dispose() {
      Dispose(true);
      GC.SuppressFinalize(this);
      GC.KeepAlive(this);
    }

    #endregion

        public virtual System.Collections.IEnumerable GetErrors(string propertyName)
        {
            // No errors are recorded on this view model: HasErrors is always false.
            return System.Array.Empty<object>();
        }
  }
}

namespace ManagedUI.Interop {
  /// <summary>
  /// Editor state for one draft method value: Value is stored locally by default, and the flag
  /// properties are plain auto-properties that raise no PropertyChanged.
  /// </summary>
  public abstract class EditableViewModelBase2
    : ValidatingViewModelBase, IDisposable {
    private ICommand m_EnterKeyCommand;

    private ZENVEVEL.Interop.SurfaceDraftManagerViewModel.DraftMethod m_Value;

    protected unsafe EditableViewModelBase2(global::ISurfaceDraftManager.IEditableDraftMethod* value)
      : base(value) {
    }

    [DisplayName("EnterKey")]
    public ICommand EnterKeyCommand {
      get {
        return m_EnterKeyCommand;
      }

      private set {
        if (value != null) {
          RegisterCommandDestroyer(delegate (ICommand v) {
            EnterKeyCommand = v;
          });
        }

        // Same replace rule as the other command setters: the same reference does nothing;
        // otherwise listeners are notified first, then the old command is disposed if it is
        // IDisposable.
        if (!ReferenceEquals(m_EnterKeyCommand, value)) {
          var oldValue = m_EnterKeyCommand;

          m_EnterKeyCommand = value;

          RaisePropertyChanged("EnterKeyCommand");

          var oldValueAsDisposable = oldValue as IDisposable;

          if (oldValueAsDisposable != null) {
            oldValueAsDisposable.Dispose();
          }
        }
        GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// Stores only in m_Value and raises no PropertyChanged; AssignValueViewModel overrides it to
    /// use the host's value.
    /// </summary>
    public virtual ZENVEVEL.Interop.SurfaceDraftManagerViewModel.DraftMethod Value {
      get {
        return m_Value;
      }

      set {
        m_Value = value;
      }
    }

    public Boolean IsEnabled { get; set; }

    public Boolean IsHardLocked { get; set; }

    public Boolean IsSoftLocked { get; set; }

    public Boolean HasSyntaxError { get; set; }

    public Boolean HasValue { get; set; }

    #region "IDisposable Support"

    [HandleProcessCorruptedStateExceptions]
    protected override void Dispose(bool disposing) {
      if (disposing) {
        try {}
        finally {
          base.Dispose(true);
        }
      }
      else {
        try {}
        finally {
          base.Dispose(false);
        }
      }
    }

    #endregion

  }
}
