/*
 * Managed view models own native objects through small handle classes and expose them to UI
 * bindings. A handle keeps a pointer to a native record and goes through Module1 helpers to
 * replace, reset or free what the record holds, with GC.KeepAlive keeping the handle reachable
 * across each native access. A handle that has accessors reads the wrapped pointer from the
 * record's first 8 bytes. View models hold a model handle and an observer handle, raise
 * property-changed and errors-changed events, and collect destroyer delegates that their command
 * and property setters register. Disposing with true first runs those destroyers with null to
 * clear the registered properties and resets the native model, then disposes the observer handle
 * and the model handle in nested finally blocks, so each runs even if an earlier step throws.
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

public sealed partial class CollectionObserverHandle : System.IDisposable
{
  /// <summary>
  /// Points to the 16-byte record built in op_Assign; the observer pointer sits in its first 8
  /// bytes.
  /// </summary>
  private unsafe NativeRecord53* pPtr;

  /// <summary>
  /// Wraps the native observer in a freshly allocated 16-byte record and stores it, freeing the
  /// previous record (the observer it held is deleted by the caller first). If the allocation
  /// returns null, pPtr becomes null, and later dereferences through this handle will then fail.
  /// </summary>
  [SpecialName]
  public unsafe CollectionObserverHandle op_Assign(NativeCollectionObserver* ptr)
  {
    NativeRecord53* newPtr = null;
    newPtr = (NativeRecord53*)Module1.@new(16ul);
    // flag stays false only if ConstructCollectionObserverRecord throws; the finally block then
    // frees the raw 16 bytes, and the exception skips the swap below, so pPtr still holds the old
    // record.
    bool flag = false;
    try
    {
      if (newPtr != null)
      {
        newPtr = Module1.ConstructCollectionObserverRecord(newPtr, ptr);
        flag = true;
      }
      else
      {
        newPtr = null;
        flag = true;
      }
    }
    finally
    {
      if (!flag)
        Module1.delete((void*)newPtr, 16ul);
    }
    // The old record is freed only after the new one is built, so a failure above leaves pPtr
    // pointing at a live record.
    Module1.DeleteBlock(this.pPtr);
    this.pPtr = newPtr;
    // Keeps this handle reachable until the native calls above have returned.
    GC.KeepAlive(this);
    return this;
  }

  [SpecialName]
  public unsafe NativeCollectionObserver* op_MemberSelection()
  {
    // Reinterprets the record's first 8 bytes as the observer pointer; the record is only read,
    // not changed.
    NativeCollectionObserver* result = (NativeCollectionObserver*)(*(long*)this.pPtr);
    GC.KeepAlive(this);
    return result;
  }

  public unsafe void reset(NativeCollectionObserver* ptr)
  {
    // The native helper changes what the existing record holds; unlike op_Assign, no record is
    // allocated and pPtr stays the same.
    Module1.ResetCollectionObserverRecord(this.pPtr, ptr);
    GC.KeepAlive(this);
  }

  [HandleProcessCorruptedStateExceptions]
  protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
  {
    // false runs only ReleaseNative and true runs only ReleaseManaged, so one call never runs
    // both.
    if (!disposing)
    {
      this.ReleaseNative();
      return;
    }
    else
      this.ReleaseManaged();
  }

  public void Dispose()
  {
    this.Dispose(true);
    // Tells the runtime not to call this object's finalizer, because cleanup has already run.
    GC.SuppressFinalize((object) this);
    GC.KeepAlive(this);
  }
}

namespace ManagedUI.Interop
{
  /// <summary>
  /// Exposes the list passed in as read-only; changes made to that list are still reported through
  /// this collection. It also owns a wrapping handle and an observer handle that ReleaseManaged
  /// tears down.
  /// </summary>
  [DefaultMember("Item")]
  public class ModelProxyCollection : 
    ReadOnlyObservableCollection<global::ZENVEVEL.Interop.SurfacePowerSurfaceManagerViewModel.IntegerValueViewModel>,
    IDisposable
  {
    private bool m_IsDisposed;
    /// <summary>
    /// Maps a native proxy pointer to an item; ReleaseManaged sets it to null.
    /// </summary>
    private global::ManagedUI.Interop.ModelProxyCollection.ProxyWrapping m_ProxyWrapping;
    private readonly global::NativeHandle m_spWrapping;
    private readonly global::CollectionObserverHandle m_spCollectionObserver;

    public unsafe ModelProxyCollection(ObservableCollection<global::ZENVEVEL.Interop.SurfacePowerSurfaceManagerViewModel.IntegerValueViewModel> list)
      : base(list)
    {
      // Both handles start empty: the wrapping handle around null, and the observer handle with a
      // record holding a null observer, so op_MemberSelection has a record to read before any
      // observer is attached.
      this.m_spWrapping = new global::NativeHandle(null);
      this.m_spCollectionObserver = new global::CollectionObserverHandle();
      this.m_spCollectionObserver.op_Assign(null);
    }

    private unsafe void ReleaseManaged()
    {
      if (this.m_IsDisposed)
        return;
      this.m_spWrapping.op_Assign(null);
      this.m_ProxyWrapping = (global::ManagedUI.Interop.ModelProxyCollection.ProxyWrapping) null;
      // The observer is deleted through the pointer still held in the old record, and only then is
      // the record replaced. In the reverse order, nothing in the handle would still lead to that
      // observer.
      global::Module1.DeleteCollectionObserver(this.m_spCollectionObserver.op_MemberSelection());
      this.m_spCollectionObserver.op_Assign(null);
      // Items are disposed in enumeration order, but none are removed, so the collection still
      // lists them afterwards.
      IEnumerator<ZENVEVEL.Interop.SurfacePowerSurfaceManagerViewModel.IntegerValueViewModel> enumerator = this.GetEnumerator();
      try
      {
        // A repeated call returns before this, at the guard on top. Null entries are skipped.
        while (enumerator.MoveNext())
        {
          ZENVEVEL.Interop.SurfacePowerSurfaceManagerViewModel.IntegerValueViewModel current = enumerator.Current;
          if (current != null)
            ((IDisposable) current).Dispose();
        }
      }
      finally
      {
        enumerator?.Dispose();
      }
      if (this.m_IsDisposed)
        return;
      // ReleaseNative has an empty body, so the step that matters here is setting m_IsDisposed,
      // which sends later calls back out at the guard.
      this.ReleaseNative();
      this.m_IsDisposed = true;
    }

    private void ReleaseNative()
    {
    }

    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      // true releases managed state first, then disposes the observer handle and the wrapping
      // handle; the nested finally blocks make each Dispose run even if an earlier one throws.
      if (!disposing)
      {
        this.ReleaseNative();
        return;
      }
      try
      {
        // This must come before the handle disposals below, because it still reads and reassigns
        // m_spCollectionObserver.
        this.ReleaseManaged();
      }
      finally
      {
        try
        {
          this.m_spCollectionObserver.Dispose();
        }
        finally
        {
          this.m_spWrapping.Dispose();
        }
      }
    }

    public void Dispose()
    {
      this.Dispose(true);
      GC.SuppressFinalize((object) this);
      GC.KeepAlive(this);
    }

    /// <summary>
    /// Takes a native proxy pointer and returns the managed item that stands for it.
    /// </summary>
    public unsafe delegate global::ZENVEVEL.Interop.SurfacePowerSurfaceManagerViewModel.IntegerValueViewModel ProxyWrapping(global::IObservableModelProxy* proxy);
  }
}

namespace NativeLayouts
{
  /// <summary>
  /// The size attribute reserves 64 bytes to match the native layout, although only the first 8
  /// bytes are named as a field.
  /// </summary>
  [StructLayout(LayoutKind.Sequential, Size = 64)]
  [UnsafeValueType]
  [NativeCppClass]
  public struct NativeBlock
  {
    private long m_Data;

    [SpecialName]
    public static unsafe void Destroy(NativeBlock* block)
    {
      // Reinterprets the block as a NativeObserverBlock and passes it to the native destroy
      // helper.
      Module1.DestroyObserverBlock((NativeObserverBlock*) block);
    }
  }
}

public sealed partial class TrimManagerHandle : System.IDisposable
{
  /// <summary>
  /// Record whose first 8 bytes hold the trim manager pointer.
  /// </summary>
  private unsafe NativeBlob111* pPtr;

  public unsafe ISurfaceTrimToCurvesManager* GetManager()
  {
    // GetManager and op_MemberSelection read the same slot and return the same pointer.
    ISurfaceTrimToCurvesManager* result = (ISurfaceTrimToCurvesManager*)(*(long*)this.pPtr);
    GC.KeepAlive(this);
    return result;
  }

  [SpecialName]
  public unsafe ISurfaceTrimToCurvesManager* op_MemberSelection()
  {
    ISurfaceTrimToCurvesManager* result = (ISurfaceTrimToCurvesManager*)(*(long*)this.pPtr);
    GC.KeepAlive(this);
    return result;
  }

  public unsafe void reset()
  {
    // Only the record is passed; unlike reset on the observer handles, no replacement pointer is
    // supplied.
    Module1.ResetTrimManagerPointer(this.pPtr);
    GC.KeepAlive(this);
  }

  [HandleProcessCorruptedStateExceptions]
  protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
  {
    if (!disposing)
    {
      this.ReleaseNative();
      return;
    }
    else
      this.ReleaseManaged();
  }

  public void Dispose()
  {
    this.Dispose(true);
    GC.SuppressFinalize((object) this);
    GC.KeepAlive(this);
  }
}

public sealed partial class ModelObserverHandle7 : System.IDisposable
{
  private unsafe Block16Part18* pPtr;

  public unsafe void reset(OpaqueBlock090* ptr)
  {
    // Hands the record and the new pointer to the native helper; pPtr itself is not reassigned.
    Module1.ResetModelObserverPointer(this.pPtr, ptr);
    GC.KeepAlive(this);
  }

  [HandleProcessCorruptedStateExceptions]
  protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
  {
    if (!disposing)
    {
      this.ReleaseNative();
      return;
    }
    else
      this.ReleaseManaged();
  }

  public void Dispose()
  {
    this.Dispose(true);
    GC.SuppressFinalize((object) this);
    GC.KeepAlive(this);
  }
}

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
    /// <summary>
    /// Multicast chain of command setters. It is called once with null during release and then
    /// dropped.
    /// </summary>
    private Action<ICommand> m_CommandDestroyer;
    /// <summary>
    /// One-argument setters of different Action types; each is called with null during release.
    /// </summary>
    private readonly List<Delegate> m_PropertyDestroyers;

    private void ReleaseManaged()
    {
      object[] objArray;
      // Invoking the chain calls each registered setter in registration order. For example, a
      // command property setter then stores null and disposes its previous command.
      Action<ICommand> action = this.m_CommandDestroyer;
      if (action != null)
      {
        action(null);
        // Clearing the chain stops a repeat release from running the command setters again.
        // m_IsDisposed is not checked at the top, so the property destroyers and the reset below
        // do run again on a repeat call.
        this.m_CommandDestroyer = (Action<ICommand>) null;
      }
      List<Delegate>.Enumerator enumerator = this.m_PropertyDestroyers.GetEnumerator();
      if (enumerator.MoveNext())
      {
        do
        {
          Delegate current = enumerator.Current;
          // DynamicInvoke is used because the list mixes Action types with different parameter
          // types; the one-element null array fills each delegate's single parameter. An exception
          // thrown by a setter arrives wrapped in TargetInvocationException.
          objArray = new object[1];
          objArray[0] = (object) null;
          current.DynamicInvoke(objArray);
        }
        while (enumerator.MoveNext());
      }
      // The native model is reset only after every setter has run, so a setter that reads
      // RawNativeModel while clearing still gets the pointer held before reset.
      this.m_spNativeModel.reset();
      if (this.m_IsDisposed)
        return;
      this.m_IsDisposed = true;
    }

    public virtual event PropertyChangedEventHandler PropertyChanged
    {
      // Synchronized on an instance accessor locks this object, so concurrent subscribe and
      // unsubscribe calls are serialized.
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
      // The handler is copied to a local before the null check, so a removal that happens between
      // the check and the call can't make it invoke null.
      PropertyChangedEventHandler propertyChangedEventHandler = this.m_PropertyChanged;
      if (propertyChangedEventHandler == null)
        return;
      propertyChangedEventHandler(sender, args);
    }

    public virtual void RaisePropertyChanged(string propertyName)
    {
      // The sender is always this instance, whoever calls.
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
        // Returns the manager pointer from the handle's record without checking it.
        global::ISurfaceTrimToCurvesManager* result = this.m_spNativeModel.GetManager();
        GC.KeepAlive(this);
        return result;
      }
    }

    protected void RegisterBoolPropertyDestroyer(Action<EditableBoolViewModel> setter)
    {
      // Duplicates are kept, and each registration is called once per release.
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
      // Delegate.Combine with a null field just returns setter, so the first registration needs no
      // special case; later ones are appended and run in that order.
      this.m_CommandDestroyer = (Action<ICommand>) Delegate.Combine((Delegate) this.m_CommandDestroyer, (Delegate) setter);
      GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      // With false, nothing is released at all; unlike the handle classes, there is no
      // ReleaseNative call.
      if (!disposing)
      {
        return;
      }
      try
      {
        // ReleaseManaged runs before the handles are disposed, because it resets m_spNativeModel
        // through its handle.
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
  }
}

namespace ZENVEVEL.Interop
{
  /// <summary>
  /// The four commands are plain fields with no change notification and no destroyer registration,
  /// so base teardown neither clears nor disposes them.
  /// </summary>
  public class DialogViewModel10 : ManagedUI.Interop.NativeBackedViewModel2, IDisposable
  {
    private ICommand m_OKCommand;
    private ICommand m_ApplyCommand;
    private ICommand m_CancelCommand;
    private ICommand m_HelpCommand;

    public ICommand OKCommand
    {
      get
      {
        return this.m_OKCommand;
      }
      set
      {
        this.m_OKCommand = value;
      }
    }

    public ICommand ApplyCommand
    {
      get
      {
        return this.m_ApplyCommand;
      }
      set
      {
        this.m_ApplyCommand = value;
      }
    }

    public ICommand CancelCommand
    {
      get
      {
        return this.m_CancelCommand;
      }
      set
      {
        this.m_CancelCommand = value;
      }
    }

    public ICommand HelpCommand
    {
      get
      {
        return this.m_HelpCommand;
      }
      set
      {
        this.m_HelpCommand = value;
      }
    }

    [HandleProcessCorruptedStateExceptions]
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      // A return inside try still runs the finally, so both branches simply forward the same flag
      // to the base Dispose.
      if (!disposing)
      {
        try
        {
          return;
        }
        finally
        {
          base.Dispose(false);
        }
      }
      else
      {
        try
        {
          return;
        }
        finally
        {
          base.Dispose(true);
        }
      }
    }
  }
}

public sealed partial class EditableProjectMethodHandle : System.IDisposable
{
  private unsafe NativeBlob110* pPtr;

  public unsafe ISurfaceTrimToCurvesManager.IEditableProjectMethod* GetEditableProjectMethod()
  {
    // GetEditableProjectMethod and op_MemberSelection return the same pointer from the record's
    // first 8 bytes.
    ISurfaceTrimToCurvesManager.IEditableProjectMethod* result = (ISurfaceTrimToCurvesManager.IEditableProjectMethod*)(*(long*)this.pPtr);
    GC.KeepAlive(this);
    return result;
  }

  [SpecialName]
  public unsafe ISurfaceTrimToCurvesManager.IEditableProjectMethod* op_MemberSelection()
  {
    ISurfaceTrimToCurvesManager.IEditableProjectMethod* result = (ISurfaceTrimToCurvesManager.IEditableProjectMethod*)(*(long*)this.pPtr);
    GC.KeepAlive(this);
    return result;
  }

  public unsafe void reset()
  {
    // Only the record is passed; no replacement pointer is supplied.
    Module1.ResetEditableProjectMethodPointer(this.pPtr);
    GC.KeepAlive(this);
  }

  [HandleProcessCorruptedStateExceptions]
  protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
  {
    if (!disposing)
    {
      this.ReleaseNative();
      return;
    }
    else
      this.ReleaseManaged();
  }

  public void Dispose()
  {
    this.Dispose(true);
    GC.SuppressFinalize((object) this);
    GC.KeepAlive(this);
  }
}

public sealed partial class EditableMethodObserverHandle : System.IDisposable
{
  private unsafe Block16Part17* pPtr;

  public unsafe void reset(OpaqueBlock089* ptr)
  {
    // Hands the record and the new pointer to the native helper; pPtr itself is not reassigned.
    Module1.ResetEditableMethodObserverPointer(this.pPtr, ptr);
    GC.KeepAlive(this);
  }

  [HandleProcessCorruptedStateExceptions]
  protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
  {
    if (!disposing)
    {
      this.ReleaseNative();
      return;
    }
    else
      this.ReleaseManaged();
  }

  public void Dispose()
  {
    this.Dispose(true);
    GC.SuppressFinalize((object) this);
    GC.KeepAlive(this);
  }
}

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
    private Action<ICommand> m_CommandDestroyer;
    private readonly List<Delegate> m_PropertyDestroyers;

    private void ReleaseManaged()
    {
      object[] objArray;
      // Same teardown order as NativeBackedViewModel2: command setters with null, then each
      // property destroyer with null, then reset of the native model.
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
          objArray = new object[1];
          objArray[0] = (object) null;
          current.DynamicInvoke(objArray);
        }
        while (enumerator.MoveNext());
      }
      this.m_spNativeModel.reset();
      if (this.m_IsDisposed)
        return;
      this.m_IsDisposed = true;
    }

    public virtual event PropertyChangedEventHandler PropertyChanged
    {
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

    public unsafe global::ISurfaceTrimToCurvesManager.IEditableProjectMethod* RawNativeModel
    {
      get
      {
        // Returns the pointer from the handle's record without checking it.
        global::ISurfaceTrimToCurvesManager.IEditableProjectMethod* result = this.m_spNativeModel.GetEditableProjectMethod();
        GC.KeepAlive(this);
        return result;
      }
    }

    protected void RegisterCommandDestroyer(Action<ICommand> setter)
    {
      // Appends to the multicast chain that ReleaseManaged calls with null.
      this.m_CommandDestroyer = (Action<ICommand>) Delegate.Combine((Delegate) this.m_CommandDestroyer, (Delegate) setter);
      GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      // false releases nothing here; true releases managed state, then disposes the observer and
      // model handles in nested finally blocks.
      if (!disposing)
      {
        return;
      }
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
  }

  public abstract class ProjectMethodValueBase : EditableProjectMethodViewModelBase, IDisposable
  {
    private ICommand m_EnterKeyCommand;
    private ZENVEVEL.Interop.SurfaceTrimToCurvesManagerViewModel.ProjectMethod m_Value;

    [DisplayName("EnterKey")]
    public ICommand EnterKeyCommand
    {
      get
      {
        return this.m_EnterKeyCommand;
      }
      private set
      {
        // Each non-null assignment registers another destroyer, and a null assignment registers
        // none. Example: assigning A and then B registers two lambdas. At teardown, the first sets
        // null and disposes B; the second finds null equal to null and does nothing.
        if (value != null)
          this.RegisterCommandDestroyer(command => this.EnterKeyCommand = command);
        ICommand oldCommand = this.m_EnterKeyCommand;
        // This compares references, so assigning the same instance again changes nothing except
        // registering one more destroyer.
        if (oldCommand != value)
        {
          this.m_EnterKeyCommand = value;
          // Handlers are notified while the old command is still alive; it is disposed only
          // afterwards, and only if it implements IDisposable.
          this.RaisePropertyChanged("EnterKeyCommand");
          IDisposable disposable = oldCommand as IDisposable;
          if (disposable != null)
            disposable.Dispose();
        }
        GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// Plain field storage with no change notification.
    /// </summary>
    public virtual ZENVEVEL.Interop.SurfaceTrimToCurvesManagerViewModel.ProjectMethod Value
    {
      get
      {
        return this.m_Value;
      }
      set
      {
        this.m_Value = value;
      }
    }

    public bool IsEnabled { get; set; }

    public bool IsHardLocked { get; set; }

    public bool IsSoftLocked { get; set; }

    public bool HasSyntaxError { get; set; }

    public bool HasValue { get; set; }

    [HandleProcessCorruptedStateExceptions]
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      // Both branches forward the flag to the base unchanged.
      if (disposing)
        base.Dispose(true);
      else
        base.Dispose(false);
    }
  }

  public class DisposableViewModelBase : ProjectMethodValueBase
  {
    private ICommand m_AssignValueCommand;

    [DisplayName("AssignValue")]
    public ICommand AssignValueCommand
    {
      get
      {
        return this.m_AssignValueCommand;
      }
      private set
      {
        if (value != null)
          this.RegisterCommandDestroyer(command => this.AssignValueCommand = command);
        ICommand oldCommand = this.m_AssignValueCommand;
        if (oldCommand != value)
        {
          this.m_AssignValueCommand = value;
          this.RaisePropertyChanged("AssignValueCommand");
          IDisposable disposable = oldCommand as IDisposable;
          if (disposable != null)
            disposable.Dispose();
        }
        GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// Overriding with an auto-property means every virtual Value access on this type uses this
    /// storage, not the base field m_Value.
    /// </summary>
    public override ZENVEVEL.Interop.SurfaceTrimToCurvesManagerViewModel.ProjectMethod Value { get; set; }

    private void OnAssignValueCommand(string value)
    {
      // Enum.Parse is case-sensitive and accepts a member name or a numeric string. A number with
      // no matching member still converts, so "7" gives (ProjectMethod)7. An unknown name throws
      // ArgumentException and null throws ArgumentNullException. The new value is stored without
      // any change notification.
      this.Value = (ZENVEVEL.Interop.SurfaceTrimToCurvesManagerViewModel.ProjectMethod) Enum.Parse(typeof (ZENVEVEL.Interop.SurfaceTrimToCurvesManagerViewModel.ProjectMethod), value);
      GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      // Both branches forward the flag to the base unchanged.
      if (disposing)
        base.Dispose(true);
      else
        base.Dispose(false);
    }
  }
}
