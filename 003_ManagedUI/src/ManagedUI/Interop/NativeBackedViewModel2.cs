/*
 * Keeps a host trim-to-curves manager behind a view model: one handle holds the manager and
 * another holds an observer of its Model that raises PropertyChanged with an empty name, which
 * binding clients read as all properties changed. Derived classes register setters for their
 * commands and properties, and disposal calls each with null, resets the manager handle, then
 * disposes the observer handle before the manager handle. Both events use synchronized add and
 * remove, and the error side of INotifyDataErrorInfo reports no errors.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using ManagedUI.Interop;
using ZENVEVEL.Interop;
using NativeLayouts;
using MCCoreBase.ViewModels.Entity;

namespace ManagedUI.Interop
{
  [TypeConverter(typeof (ExpandableObjectConverter))]
  public partial class NativeBackedViewModel2 : 
    INotifyPropertyChanged,
    INotifyDataErrorInfo,
    IDisposable
  {
    private PropertyChangedEventHandler m_PropertyChanged;
    private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChanged;
    protected readonly global::TrimManagerHandle m_spNativeModel;
    private readonly global::ModelObserverHandle7 m_spModelObserverImpl;
    private bool m_IsDisposed;
    private Action<ICommand> m_CommandDestroyer;
    private readonly List<Delegate> m_PropertyDestroyers;

    /// <summary>
    /// Holds the host's manager for the life of the view model, with an observer of the
    /// manager's model that reports its changes here.
    /// </summary>
    protected unsafe NativeBackedViewModel2(global::ISurfaceTrimToCurvesManager* manager)
    {
      this.m_PropertyDestroyers = new List<Delegate>();
      this.m_spNativeModel = new global::TrimManagerHandle(manager);
      // The manager handle is made first, and the observer is created on the manager's own Model
      // field, so its callback fires for changes of that model.
      this.m_spModelObserverImpl = new global::ModelObserverHandle7(Module1.ObserveModel(&manager->Model, () => RaisePropertyChanged(string.Empty)));
    }

    private void ReleaseManaged()
    {
      object[] objArray;
      // The combined multicast delegate hands null to every registered command setter in
      // registration order, then the field is cleared so a later call finds nothing to run.
      Action<ICommand> action = this.m_CommandDestroyer;
      if (action != null)
      {
        action(null);
        this.m_CommandDestroyer = (Action<ICommand>) null;
      }
      List<Delegate>.Enumerator enumerator = this.m_PropertyDestroyers.GetEnumerator();
      if (enumerator.MoveNext())
      {
        do
        {
          Delegate current = enumerator.Current;
          // DynamicInvoke takes the argument as an object array; null fits every registered setter
          // since each takes a reference type, and any exception a setter throws arrives wrapped
          // in TargetInvocationException.
          objArray = new object[1];
          objArray[0] = (object) null;
          current.DynamicInvoke(objArray);
        }
        while (enumerator.MoveNext());
      }
      // The manager handle is reset only after all setters ran, so they run while it still holds
      // the manager.
      this.m_spNativeModel.reset();
      if (this.m_IsDisposed)
        return;
      this.m_IsDisposed = true;
    }

    public virtual event PropertyChangedEventHandler PropertyChanged
    {
      // Synchronized locks on this instance, so adds and removes from different threads are
      // serialized.
      [MethodImpl(MethodImplOptions.Synchronized)] add
      {
        this.m_PropertyChanged += value;
        GC.KeepAlive(this);
      }
      [MethodImpl(MethodImplOptions.Synchronized)] remove
      {
        this.m_PropertyChanged -= value;
        GC.KeepAlive(this);
      }
    }

    [SpecialName]
    protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs args)
    {
      // Copying the field first means a handler removed between the check and the call cannot
      // leave a null to invoke.
      PropertyChangedEventHandler propertyChangedEventHandler = this.m_PropertyChanged;
      if (propertyChangedEventHandler == null)
        return;
      propertyChangedEventHandler(sender, args);
    }

    public virtual void RaisePropertyChanged(string propertyName)
    {
      this.raise_PropertyChanged((object) this, new PropertyChangedEventArgs(propertyName));
    }

    public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged
    {
      [MethodImpl(MethodImplOptions.Synchronized)] add
      {
        this.m_ErrorsChanged += value;
        GC.KeepAlive(this);
      }
      [MethodImpl(MethodImplOptions.Synchronized)] remove
      {
        this.m_ErrorsChanged -= value;
        GC.KeepAlive(this);
      }
    }

    [SpecialName]
    protected virtual void raise_ErrorsChanged(object sender, DataErrorsChangedEventArgs args)
    {
      EventHandler<DataErrorsChangedEventArgs> eventHandler = this.m_ErrorsChanged;
      if (eventHandler == null)
        return;
      eventHandler(sender, args);
    }

    public void RaiseErrorsChanged(string propertyName)
    {
      this.raise_ErrorsChanged((object) this, new DataErrorsChangedEventArgs(propertyName));
    }

    public unsafe global::ISurfaceTrimToCurvesManager* RawNativeModel
    {
      get
      {
        // KeepAlive keeps this view model, and with it the handle, from being finalized while the
        // pointer is read.
        global::ISurfaceTrimToCurvesManager* result = this.m_spNativeModel.GetManager();
        GC.KeepAlive(this);
        return result;
      }
    }

    protected void RegisterBoolPropertyDestroyer(Action<EditableBoolViewModel> setter)
    {
      // Every typed registration lands in the same list, so destroyers run in the order they were
      // registered, whatever their type.
      this.m_PropertyDestroyers.Add((Delegate) setter);
      GC.KeepAlive(this);
    }

    protected void RegisterDoublePropertyDestroyer(Action<EditableDoubleViewModel> setter)
    {
      this.m_PropertyDestroyers.Add((Delegate) setter);
      GC.KeepAlive(this);
    }

    protected void RegisterEntityReferencePropertyDestroyer(Action<EntityReferenceViewModelCollection> setter)
    {
      this.m_PropertyDestroyers.Add((Delegate) setter);
      GC.KeepAlive(this);
    }

    protected void RegisterProjectMethodPropertyDestroyer(Action<ZENVEVEL.Interop.SurfaceTrimToCurvesManagerViewModel.EditableProjectMethodViewModel> setter)
    {
      this.m_PropertyDestroyers.Add((Delegate) setter);
      GC.KeepAlive(this);
    }

    protected void RegisterCommandDestroyer(Action<ICommand> setter)
    {
      // Combine with a null field yields just setter, and later setters are appended to the
      // invocation list.
      this.m_CommandDestroyer = (Action<ICommand>) Delegate.Combine((Delegate) this.m_CommandDestroyer, (Delegate) setter);
      GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      // The finalizer path releases nothing here: setters, observer and manager handle are handled
      // only on an explicit Dispose.
      if (!disposing)
      {
        return;
      }
      // The nested finally blocks dispose the observer before the manager handle, and both run
      // even if ReleaseManaged throws.
      try
      {
        this.ReleaseManaged();
      }
      finally
      {
        try
        {
          this.m_spModelObserverImpl.Dispose();
        }
        finally
        {
          this.m_spNativeModel.Dispose();
        }
      }
    }

    public void Dispose()
    {
      this.Dispose(true);
      GC.SuppressFinalize((object) this);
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
