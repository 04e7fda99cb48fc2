/*
 * Binds a native smart dimensions manager to WPF-style change notification. The constructor wraps
 * the manager in a handle and attaches an observer to its model; the observer's callback raises
 * PropertyChanged for every property. Derived classes register one delegate per property value and
 * per command. On disposal each delegate is called with null, so the properties clear and dispose
 * their old values. Then the manager handle is reset, and the observer and manager handles are
 * disposed in that order. Error reporting exists only in shape, since no errors are ever stored.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Input;

namespace ManagedUI.Interop {
  [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
  public unsafe partial class NotifyingViewModelBase3 : System.ComponentModel.INotifyPropertyChanged, System.ComponentModel.INotifyDataErrorInfo, System.IDisposable {
    /// <summary>
    /// Event backing fields. The accessors below change them under a lock on this instance.
    /// </summary>
    PropertyChangedEventHandler m_PropertyChanged;
    EventHandler<DataErrorsChangedEventArgs> m_ErrorsChanged;
    /// <summary>
    /// Owns the native manager block; RawNativeModel reads the manager pointer through it.
    /// </summary>
    protected readonly DraftingSmartDimensionsManagerHandle m_spNativeModel;
    readonly NativeModelObserverHandle5 m_spModelObserverImpl;
    bool m_IsDisposed;

    /// <summary>
    /// A multicast delegate of every registered command setter, called once with null at teardown.
    /// </summary>
    Action<ICommand> m_CommandDestroyer;
    /// <summary>
    /// Holds property setters of several delegate types, which is why teardown calls them with
    /// DynamicInvoke.
    /// </summary>
    readonly List<Delegate> m_PropertyDestroyers;

    /// <summary>
    /// Holds the host's manager for the life of the view model, with an observer of the manager's
    /// model that reports its changes here.
    /// </summary>
    protected NotifyingViewModelBase3(IDraftingSmartDimensionsManager* manager) {
      m_PropertyDestroyers = new List<Delegate>();
      m_spNativeModel = new DraftingSmartDimensionsManagerHandle(manager);
      // An empty property name tells WPF bindings that all properties may have changed, so any
      // change in the native model refreshes every bound value.
      m_spModelObserverImpl = new NativeModelObserverHandle5((OpaqueBlock022*)Module1.ObserveModel(&manager->Model, () => RaisePropertyChanged(string.Empty)));
    }

    void DisposeMembers() {
      // Passing null makes each registered command setter clear its property, which in turn
      // disposes the command it held.
      m_CommandDestroyer?.Invoke(null);
      m_CommandDestroyer = null;
      // Each setter is called with null. Setters register only non-null values, so this loop never
      // adds to the list it walks. A property assigned twice has two entries: the first call
      // clears it, and the second finds it already null and does nothing.
      foreach (var destroyer in m_PropertyDestroyers) {
        destroyer.DynamicInvoke(new object[] { null });
      }
      // Runs only after every registered setter has cleared its value.
      m_spNativeModel.reset();
      if (!m_IsDisposed) {
        m_IsDisposed = true;
      }
    }

    void CreateManagedMembers() {
    }

    public virtual event PropertyChangedEventHandler PropertyChanged {
      [MethodImpl(MethodImplOptions.Synchronized)]
      add {
        m_PropertyChanged = (PropertyChangedEventHandler)Delegate.Combine(m_PropertyChanged, value);
        GC.KeepAlive(this);
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      remove {
        m_PropertyChanged = (PropertyChangedEventHandler)Delegate.Remove(m_PropertyChanged, value);
        GC.KeepAlive(this);
      }
    }

    protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs e) {
      // Reads the field once; with no subscribers, nothing is raised.
      m_PropertyChanged?.Invoke(sender, e);
    }

    public virtual void RaisePropertyChanged(string propertyName) {
      raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }

    public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged {
      [MethodImpl(MethodImplOptions.Synchronized)]
      add {
        m_ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Combine(m_ErrorsChanged, value);
        GC.KeepAlive(this);
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      remove {
        m_ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Remove(m_ErrorsChanged, value);
        GC.KeepAlive(this);
      }
    }

    protected virtual void raise_ErrorsChanged(object sender, DataErrorsChangedEventArgs e) {
      m_ErrorsChanged?.Invoke(sender, e);
    }

    public void RaiseErrorsChanged(string propertyName) {
      raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
    }

    /// <summary>
    /// Each read goes through the handle, so commands that use this property see the pointer held
    /// at the moment they run.
    /// </summary>
    public IDraftingSmartDimensionsManager* RawNativeModel {
      get {
        var model = m_spNativeModel.GetManager();
        GC.KeepAlive(this);
        return model;
      }
    }

    /// <summary>
    /// Each call appends, even for a setter of a property already registered, so the list grows by
    /// one for every non-null assignment.
    /// </summary>
    protected void RegisterBoolProperty(Action<EditableBoolViewModel> setter) {
      m_PropertyDestroyers.Add(setter);
      GC.KeepAlive(this);
    }

    protected void RegisterDoubleProperty(Action<EditableDoubleViewModel> setter) {
      m_PropertyDestroyers.Add(setter);
      GC.KeepAlive(this);
    }

    protected void RegisterStringProperty(Action<EditableStringViewModel> setter) {
      m_PropertyDestroyers.Add(setter);
      GC.KeepAlive(this);
    }

    protected void RegisterFontReferenceCollectionProperty(Action<ProxyCollectionBase> setter) {
      m_PropertyDestroyers.Add(setter);
      GC.KeepAlive(this);
    }

    /// <summary>
    /// The enum-specific register methods differ only in delegate type, and all of them feed the
    /// same list.
    /// </summary>
    protected void RegisterHvpModeProperty(Action<ZENVEVEL.Interop.DraftingSmartDimensionsManagerViewModel.EditableHvpModeViewModel> setter) {
      m_PropertyDestroyers.Add(setter);
      GC.KeepAlive(this);
    }

    protected void RegisterArcSymbolMethodProperty(Action<ZENVEVEL.Interop.DraftingSmartDimensionsManagerViewModel.EditableArcSymbolMethodViewModel> setter) {
      m_PropertyDestroyers.Add(setter);
      GC.KeepAlive(this);
    }

    protected void RegisterTextOrientationProperty(Action<ZENVEVEL.Interop.DraftingSmartDimensionsManagerViewModel.EditableTextOrientationViewModel> setter) {
      m_PropertyDestroyers.Add(setter);
      GC.KeepAlive(this);
    }

    protected void RegisterTextDirectionProperty(Action<ZENVEVEL.Interop.DraftingSmartDimensionsManagerViewModel.EditableTextDirectionViewModel> setter) {
      m_PropertyDestroyers.Add(setter);
      GC.KeepAlive(this);
    }

    protected void RegisterWitnessVisibleProperty(Action<ZENVEVEL.Interop.DraftingSmartDimensionsManagerViewModel.EditableWitnessVisibleViewModel> setter) {
      m_PropertyDestroyers.Add(setter);
      GC.KeepAlive(this);
    }

    protected void RegisterLeadersVisibleProperty(Action<ZENVEVEL.Interop.DraftingSmartDimensionsManagerViewModel.EditableLeadersVisibleViewModel> setter) {
      m_PropertyDestroyers.Add(setter);
      GC.KeepAlive(this);
    }

    protected void RegisterLeaderStyleProperty(Action<ZENVEVEL.Interop.DraftingSmartDimensionsManagerViewModel.EditableLeaderStyleViewModel> setter) {
      m_PropertyDestroyers.Add(setter);
      GC.KeepAlive(this);
    }

    protected void RegisterArrowDirectionProperty(Action<ZENVEVEL.Interop.DraftingSmartDimensionsManagerViewModel.EditableArrowDirectionViewModel> setter) {
      m_PropertyDestroyers.Add(setter);
      GC.KeepAlive(this);
    }

    protected void RegisterAngularDirectionProperty(Action<ZENVEVEL.Interop.DraftingSmartDimensionsManagerViewModel.EditableAngularDirectionViewModel> setter) {
      m_PropertyDestroyers.Add(setter);
      GC.KeepAlive(this);
    }

    protected void RegisterTangentDimensionProperty(Action<ZENVEVEL.Interop.DraftingSmartDimensionsManagerViewModel.EditableTangentDimensionViewModel> setter) {
      m_PropertyDestroyers.Add(setter);
      GC.KeepAlive(this);
    }

    protected void RegisterLegacySpacingProperty(Action<ZENVEVEL.Interop.DraftingSmartDimensionsManagerViewModel.EditableLegacySpacingViewModel> setter) {
      m_PropertyDestroyers.Add(setter);
      GC.KeepAlive(this);
    }

    protected void RegisterIntProperty(Action<EditableIntViewModel> setter) {
      m_PropertyDestroyers.Add(setter);
      GC.KeepAlive(this);
    }

    protected void RegisterToleranceHeightMethodProperty(Action<ZENVEVEL.Interop.DraftingSmartDimensionsManagerViewModel.EditableToleranceHeightMethodViewModel> setter) {
      m_PropertyDestroyers.Add(setter);
      GC.KeepAlive(this);
    }

    protected void RegisterCommandDestroyer(Action<ICommand> setter) {
      // Combine appends to the invocation list, so the setters run in registration order when
      // teardown invokes the delegate.
      m_CommandDestroyer = (Action<ICommand>)Delegate.Combine(m_CommandDestroyer, setter);
      GC.KeepAlive(this);
    }

    protected void SetFontReferenceCollection(Action<ProxyCollectionBase> setter, IFontReferenceCollection* collection) {
      // Wraps the native collection in a new ProxyCollectionBase on every call and passes it to
      // the setter.
      setter(new ProxyCollectionBase((NativeCollection*)collection));
      GC.KeepAlive(this);
    }

    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
      if (disposing) {
        try {
          DisposeMembers();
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

      /// <summary>
      /// RaiseErrorsChanged can still raise ErrorsChanged, but this stays false unless a derived
      /// class overrides it.
      /// </summary>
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
