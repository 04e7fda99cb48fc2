/*
 * Exposes a host editable project method to WPF binding. The constructor wraps the value pointer
 * in an EditableProjectMethodHandle and attaches an observer to the value's model, which raises
 * PropertyChanged with an empty name, meaning every property, on each host change. Subclasses
 * register command and property destroyers. Dispose calls each destroyer with null, clears the
 * handle's slot, and then disposes the observer and the handle in nested finally blocks, so a
 * throw earlier does not skip them. It reports no validation errors.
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

namespace ManagedUI.Interop
{
  [TypeConverter(typeof (ExpandableObjectConverter))]
  public partial class EditableProjectMethodViewModelBase : 
    INotifyPropertyChanged,
    INotifyDataErrorInfo,
    IDisposable
  {
    private PropertyChangedEventHandler m_PropertyChanged;
    private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChanged;
    protected readonly global::EditableProjectMethodHandle m_spNativeModel;
    private readonly global::EditableMethodObserverHandle m_spModelObserverImpl;
    private bool m_IsDisposed;
    /// <summary>
    /// A multicast delegate: each registered setter is appended by RegisterCommandDestroyer and all
    /// of them run in one call.
    /// </summary>
    private Action<ICommand> m_CommandDestroyer;
    /// <summary>
    /// Each entry is later called through DynamicInvoke with one null argument, so it must take
    /// exactly one parameter of a reference type or the call throws.
    /// </summary>
    private readonly List<Delegate> m_PropertyDestroyers;

    /// <summary>
    /// Holds the host's value, with an observer of its model that reports its changes here.
    /// </summary>
    protected unsafe EditableProjectMethodViewModelBase(global::ISurfaceTrimToCurvesManager.IEditableProjectMethod* value)
    {
      this.m_PropertyDestroyers = new List<Delegate>();
      this.m_spNativeModel = new global::EditableProjectMethodHandle(value);
      // The observer watches the model inside the host value. Each change it reports re-raises
      // PropertyChanged for all properties rather than a named one.
      this.m_spModelObserverImpl = new global::EditableMethodObserverHandle((OpaqueBlock089*)Module1.ObserveModel(&value->Value.Model, () => RaisePropertyChanged(string.Empty)));
    }

    /// <summary>
    /// This follows the same order as the dialog base class: commands, then property destroyers,
    /// then the native project-method reset.
    /// </summary>
    private void ReleaseManaged()
    {
      object[] objArray;
      Action<ICommand> action = this.m_CommandDestroyer;
      if (action != null)
      {
        // Calls every registered command setter with null in one invocation. The field is then
        // cleared so a later release does not call them again.
        action(null);
        this.m_CommandDestroyer = (Action<ICommand>) null;
      }
      List<Delegate>.Enumerator enumerator = this.m_PropertyDestroyers.GetEnumerator();
      if (enumerator.MoveNext())
      {
        do
        {
          Delegate current = enumerator.Current;
          objArray = new object[1];
          objArray[0] = (object) null;
          // Destroyers run in registration order, and each is passed null to drop the value it
          // owns.
          current.DynamicInvoke(objArray);
        }
        while (enumerator.MoveNext());
      }
      // Clears the method pointer in the handle's block; the block itself is freed afterwards in
      // Dispose.
      this.m_spNativeModel.reset();
      if (this.m_IsDisposed)
        return;
      this.m_IsDisposed = true;
    }

    public virtual event PropertyChangedEventHandler PropertyChanged
    {
      // Synchronized locks on this instance, so concurrent add and remove calls do not lose a
      // handler from the combined delegate.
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
      // The local copy means a handler removed between the null check and the call cannot cause a
      // null invocation.
      PropertyChangedEventHandler propertyChangedEventHandler = this.m_PropertyChanged;
      if (propertyChangedEventHandler == null)
        return;
      propertyChangedEventHandler(sender, args);
    }

    public virtual void RaisePropertyChanged(string propertyName)
    {
      this.raise_PropertyChanged((object) this, new PropertyChangedEventArgs(propertyName));
    }

    public virtual bool HasErrors { get; }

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

    /// <summary>
    /// Reads the pointer through the handle, so this property is valid only before Dispose.
    /// </summary>
    public unsafe global::ISurfaceTrimToCurvesManager.IEditableProjectMethod* RawNativeModel
    {
      get
      {
        global::ISurfaceTrimToCurvesManager.IEditableProjectMethod* result = this.m_spNativeModel.GetEditableProjectMethod();
        GC.KeepAlive(this);
        return result;
      }
    }

    protected void RegisterCommandDestroyer(Action<ICommand> setter)
    {
      // Combining with a null field returns setter itself; later calls append to the invocation
      // list.
      this.m_CommandDestroyer = (Action<ICommand>) Delegate.Combine((Delegate) this.m_CommandDestroyer, (Delegate) setter);
      GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      // On the finalizer path nothing is released here.
      if (!disposing)
      {
        return;
      }
      // ReleaseManaged runs first, then the observer is disposed, and then the handle whose block
      // holds the model pointer. Each finally ensures the next step runs even if the one before
      // throws.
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
      // Suppresses finalization after the managed release, so the disposing-false path does not
      // run later.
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
