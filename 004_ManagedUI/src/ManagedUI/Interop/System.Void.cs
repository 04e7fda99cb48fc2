/*
 * Wraps native model objects so WPF-style view models can bind to them. Each handle class holds a
 * pointer to a small native block whose first 8 bytes hold the address of the real native object;
 * `reset` and `Dispose` pass that block to `Module1` or to the release helpers. The two view model
 * bases each own a model handle and an observer handle. They raise `PropertyChanged` and
 * `ErrorsChanged` through delegate fields that are changed under a lock, and their `Dispose(true)`
 * runs property teardown, then releases the observer, then the model. Derived view models add
 * command properties, each with a destroyer that clears, notifies and disposes it. `Dispose()`
 * calls the most-derived `Dispose(true)`, and each override chains to its base in a finally block.
 */
using System;

public sealed partial class NativeModelHandle16 : System.IDisposable
{
 /// <summary>
 /// Points at the native block, not at the model itself. The model's address is read from the
 /// block's first 8 bytes on each access.
 /// </summary>
 unsafe NativeInterop.NativeTokenCedar* pPtr;

 public unsafe ISurfaceSweptManager* GetNativeModel()
 {
  // Reads the block's first 8 bytes as a 64-bit address and reinterprets it as the model pointer.
  // This assumes a 64-bit process layout.
  long address = *(long*)pPtr;
  // Keeps the wrapper reachable until the read has finished, so the GC cannot collect it and
  // release the block mid-read.
  GC.KeepAlive(this);
  return (ISurfaceSweptManager*)(address);
 }

 /// <summary>
 /// Does the same work as `GetNativeModel`, under an operator-style special name for callers that
 /// use member-selection syntax.
 /// </summary>
 [System.Runtime.CompilerServices.SpecialName]
 public unsafe ISurfaceSweptManager* op_MemberSelection()
 {
  long address = *(long*)pPtr;
  GC.KeepAlive(this);
  return (ISurfaceSweptManager*)(address);
 }

 /// <summary>
 /// Passes the block to Module1.ResetNativeModelHandle16. The handle object stays alive while that call runs.
 /// </summary>
 public unsafe void reset()
 {
  global::Module1.ResetNativeModelHandle16((NativeInterop.NativeTokenCedar*)(pPtr));
  GC.KeepAlive(this);
 }

 [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
 protected void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool safe)
 {
  // The flag chooses the release path. The public `Dispose` below always passes true.
  if (safe)
         ReleaseOnDispose();
  else
         ReleaseOnFinalize();
 }

 public void Dispose()
 {
  // Runs the release path first. Then `SuppressFinalize` tells the GC that no finalizer run is
  // needed for this instance.
  Dispose(true);
  GC.SuppressFinalize(this);
  GC.KeepAlive(this);
 }
}

public sealed partial class NativeModelObserver4 : System.IDisposable
{
 /// <summary>
 /// Raw pointer to the observer's native block. It is only passed on to `Module1` and to the
 /// release helpers, never read here.
 /// </summary>
 unsafe NativeInterop.NativeBlock0632* pPtr;

 /// <summary>
 /// Passes the observer block to Module1.ResetNativeModelObserver4. This does not dispose the wrapper.
 /// </summary>
 public unsafe void reset()
 {
  global::Module1.ResetNativeModelObserver4((NativeInterop.NativeBlock0632*)(pPtr));
  GC.KeepAlive(this);
 }

 [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
 protected void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool safe)
 {
  if (safe)
         ReleaseOnDispose();
  else
         ReleaseOnFinalize();
 }

 public void Dispose()
 {
  Dispose(true);
  GC.SuppressFinalize(this);
  GC.KeepAlive(this);
 }
}

namespace ManagedUI.Interop
{
[System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
public partial class SurfaceSweptViewModelBase : IViewModelBase, System.IDisposable
{
 /// <summary>
 /// Static, so all instances share them. No initializer is given here, so they start as null.
 /// </summary>
 public static string IsInvalidPropertyName;

 public static string ErrorSeverity;

 public static string WarningSeverity;

 public static string InformationSeverity;

 /// <summary>
 /// Backing delegate for `PropertyChanged`. It is null while there are no subscribers, and the add
 /// and remove accessors below replace it.
 /// </summary>
 System.ComponentModel.PropertyChangedEventHandler m_PropertyChangedHandler;

 System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs> m_ErrorsChangedHandler;
 /// <summary>
 /// Owned by this view model. `RawNativeModel` reads through it, and `Dispose(true)` disposes it
 /// last.
 /// </summary>
 protected readonly global::NativeModelHandle16 m_spNativeModel;
 protected unsafe global::IObservableModelProxy* m_pModelProxy;
 /// <summary>
 /// Set by the property destroyers in derived classes while they tear down a property.
 /// </summary>
 protected bool m_InPropertyDestroyer;
 /// <summary>
 /// Disposed in `Dispose(true)` before `m_spNativeModel`.
 /// </summary>
 readonly global::NativeModelObserver4 m_spModelObserver;
 bool m_IsDisposed;
 /// <summary>
 /// Multicast delegate collecting the teardown actions added through `RegisterPropertyDestroyer`.
 /// </summary>
 System.Action m_PropertyDestroyer;

 public virtual event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
 {
  // `Synchronized` locks on the instance, so concurrent subscribe and unsubscribe calls cannot
  // lose an update to the shared delegate field.
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
  add
  { 
            m_PropertyChangedHandler = (System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(m_PropertyChangedHandler, value));
   GC.KeepAlive(this);
  }
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
  remove
  { 
            // Removing a handler that is not subscribed leaves the list unchanged. Removing the
            // last one sets the field back to null.
            m_PropertyChangedHandler = (System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(m_PropertyChangedHandler, value));
   GC.KeepAlive(this);
  }
 }

 [System.Runtime.CompilerServices.SpecialName]
 protected virtual void raise_PropertyChanged(System.Object sender, System.ComponentModel.PropertyChangedEventArgs args)
 { 
        // Copies the field to a local first, so an unsubscribe on another thread between the null
        // check and the call cannot make the call hit null.
        System.ComponentModel.PropertyChangedEventHandler propChanged = m_PropertyChangedHandler;
  if (propChanged != null)
  {
            propChanged(sender, args);
  }
 }
 
 /// <summary>
 /// Wraps the name in event args and raises with this instance as the sender.
 /// </summary>
 public virtual void RaisePropertyChanged(string propertyName)
 {
  raise_PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
 }

 public virtual event System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs> ErrorsChanged
 {
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
  add
  { 
            m_ErrorsChangedHandler = (System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs>)(System.Delegate.Combine(m_ErrorsChangedHandler, value));
   GC.KeepAlive(this);
  }
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
  remove
  { 
            m_ErrorsChangedHandler = (System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs>)(System.Delegate.Remove(m_ErrorsChangedHandler, value));
   GC.KeepAlive(this);
  }
 }

 [System.Runtime.CompilerServices.SpecialName]
 protected virtual void raise_ErrorsChanged(System.Object sender, System.ComponentModel.DataErrorsChangedEventArgs args)
 { 
        System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs> errorsChanged = m_ErrorsChangedHandler;
  if (errorsChanged != null)
  {
            errorsChanged(sender, args);
  }
 }
 
 
 /// <summary>
 /// Same pattern as `RaisePropertyChanged`, but for validation-error changes.
 /// </summary>
 public void RaiseErrorsChanged(string propertyName)
 {
  raise_ErrorsChanged(this, new System.ComponentModel.DataErrorsChangedEventArgs(propertyName));
 }

 /// <summary>
 /// `Browsable(false)` hides the raw pointer from property grids. The class-level
 /// `ExpandableObjectConverter` still lets the other properties expand there.
 /// </summary>
 [System.ComponentModel.Browsable(false)]
 public unsafe global::ISurfaceSweptManager* RawNativeModel
 { 
  get
  { 
   global::ISurfaceSweptManager* Result = m_spNativeModel.GetNativeModel();
   GC.KeepAlive(this);
   return Result;
  }
 }

 /// <summary>
 /// Registers each destroyer at most once. For example, registering the same delegate twice leaves
 /// one entry, so it runs once.
 /// </summary>
 protected void RegisterPropertyDestroyer(System.Action destroyer)
 {
  // Delegate equality compares the target and the method, so a new delegate over the same method
  // and instance counts as a duplicate.
  if (m_PropertyDestroyer == null || Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)
    {
            // Combining with a null field just yields `destroyer` itself.
            m_PropertyDestroyer = m_PropertyDestroyer + destroyer;
   }
   GC.KeepAlive(this);
  }

 /// <summary>
 /// With safe true, the step guarded by DestroyProperties runs first. Then the observer is released before the
 /// model it watches, so the observer never outlives the model. The nested finally blocks release
 /// each handle even when an earlier step throws. With safe false, nothing is released here.
 /// </summary>
 [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
 protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool safe)
 {
  if (safe)
  {
            try { DestroyProperties(); }
            finally
            {
                try { ((System.IDisposable)(m_spModelObserver)).Dispose(); }
                finally { ((System.IDisposable)(m_spNativeModel)).Dispose(); }
            }
  }
 }


 public void Dispose()
 {
  Dispose(true);
  GC.SuppressFinalize(this);
  GC.KeepAlive(this);
 }
}

}

public sealed partial class NativeGeometryTypeHandle3 : System.IDisposable
{
 /// <summary>
 /// Same layout as in `NativeModelHandle16`: the block's first 8 bytes hold the address of the
 /// geometry type model.
 /// </summary>
 unsafe NativeInterop.NativeTokenBirch* pPtr;

 public unsafe ISurfaceSweptManager.IEditableGeometryType* GetGeometryTypeModel()
 {
  // Reinterprets the stored 64-bit address as an editable geometry type pointer.
  long address = *(long*)pPtr;
  GC.KeepAlive(this);
  return (ISurfaceSweptManager.IEditableGeometryType*)(address);
 }

 [System.Runtime.CompilerServices.SpecialName]
 public unsafe ISurfaceSweptManager.IEditableGeometryType* op_MemberSelection()
 {
  long address = *(long*)pPtr;
  GC.KeepAlive(this);
  return (ISurfaceSweptManager.IEditableGeometryType*)(address);
 }

 /// <summary>
 /// Hands the block to Module1.ResetNativeGeometryTypeHandle3. The wrapper stays alive for the duration of the call.
 /// </summary>
 public unsafe void reset()
 {
  global::Module1.ResetNativeGeometryTypeHandle3((NativeInterop.NativeTokenBirch*)(pPtr));
  GC.KeepAlive(this);
 }

 [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
 protected void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool safe)
 {
  if (safe)
         ReleaseOnDispose();
  else
         ReleaseOnFinalize();
 }

 public void Dispose()
 {
  Dispose(true);
  GC.SuppressFinalize(this);
  GC.KeepAlive(this);
 }
}

public sealed partial class NativeGeometryTypeObserver2 : System.IDisposable
{
 /// <summary>
 /// Observer block for the geometry type. Here it is only handed on to `Module1` and the release
 /// helpers.
 /// </summary>
 unsafe NativeInterop.NativeBlock0623* pPtr;

 /// <summary>
 /// Hands the block to Module1.ResetNativeGeometryTypeObserver2. This does not dispose the wrapper.
 /// </summary>
 public unsafe void reset()
 {
  global::Module1.ResetNativeGeometryTypeObserver2((NativeInterop.NativeBlock0623*)(pPtr));
  GC.KeepAlive(this);
 }

 [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
 protected void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool safe)
 {
  if (safe)
         ReleaseOnDispose();
  else
         ReleaseOnFinalize();
 }

 public void Dispose()
 {
  Dispose(true);
  GC.SuppressFinalize(this);
  GC.KeepAlive(this);
 }
}

namespace ManagedUI.Interop
{

[System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
public partial class NativeValidatedViewModel : IViewModelBase, System.IDisposable
{
 /// <summary>
 /// Shared by every instance. With no initializer here, they start as null.
 /// </summary>
 public static string IsInvalidPropertyName;

 public static string ErrorSeverity;

 public static string WarningSeverity;

 public static string InformationSeverity;

 System.ComponentModel.PropertyChangedEventHandler m_PropertyChangedHandler;

 System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs> m_ErrorsChangedHandler;
 /// <summary>
 /// Geometry type handle. `RawNativeModel` reads through it, and `Dispose(true)` releases it after
 /// the observer.
 /// </summary>
 protected readonly global::NativeGeometryTypeHandle3 m_spNativeModel;
 protected unsafe global::IObservableModelProxy* m_pModelProxy;
 protected bool m_InPropertyDestroyer;
 readonly global::NativeGeometryTypeObserver2 m_spModelObserver;
 bool m_IsDisposed;
 System.Action m_PropertyDestroyer;

 public virtual event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
 {
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
  add
  { 
            m_PropertyChangedHandler = (System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(m_PropertyChangedHandler, value));
   GC.KeepAlive(this);
  }
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
  remove
  { 
            m_PropertyChangedHandler = (System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(m_PropertyChangedHandler, value));
   GC.KeepAlive(this);
  }
 }

 [System.Runtime.CompilerServices.SpecialName]
 protected virtual void raise_PropertyChanged(System.Object sender, System.ComponentModel.PropertyChangedEventArgs args)
 { 
        System.ComponentModel.PropertyChangedEventHandler propChanged = m_PropertyChangedHandler;
  if (propChanged != null)
  {
            propChanged(sender, args);
  }
 }
 
 public virtual void RaisePropertyChanged(string propertyName)
 {
  raise_PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
 }

 /// <summary>
 /// Get-only auto-property, so it can only be assigned during construction. `MarshalAs U1` marshals
 /// it as a one-byte bool.
 /// </summary>
 public virtual bool HasErrors
 { 
  [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
  get;
 }

 public virtual event System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs> ErrorsChanged
 {
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
  add
  { 
            m_ErrorsChangedHandler = (System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs>)(System.Delegate.Combine(m_ErrorsChangedHandler, value));
   GC.KeepAlive(this);
  }
  [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
  remove
  { 
            m_ErrorsChangedHandler = (System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs>)(System.Delegate.Remove(m_ErrorsChangedHandler, value));
   GC.KeepAlive(this);
  }
 }

 [System.Runtime.CompilerServices.SpecialName]
 protected virtual void raise_ErrorsChanged(System.Object sender, System.ComponentModel.DataErrorsChangedEventArgs args)
 { 
        System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs> errorsChanged = m_ErrorsChangedHandler;
  if (errorsChanged != null)
  {
            errorsChanged(sender, args);
  }
 }
 
 
 public void RaiseErrorsChanged(string propertyName)
 {
  raise_ErrorsChanged(this, new System.ComponentModel.DataErrorsChangedEventArgs(propertyName));
 }

 /// <summary>
 /// Also get-only, with a one-byte bool marshaling form.
 /// </summary>
 public bool IsInvalid
 { 
  [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
  get;
 }

 /// <summary>
 /// Returns the geometry type pointer read from the handle's block, and keeps this view model alive
 /// until the read completes.
 /// </summary>
 [System.ComponentModel.Browsable(false)]
 public unsafe global::ISurfaceSweptManager.IEditableGeometryType* RawNativeModel
 { 
  get
  { 
   global::ISurfaceSweptManager.IEditableGeometryType* Result = m_spNativeModel.GetGeometryTypeModel();
   GC.KeepAlive(this);
   return Result;
  }
 }

 /// <summary>
 /// Skips a destroyer that is already in the invocation list, so each teardown action runs once per
 /// dispose.
 /// </summary>
 protected void RegisterPropertyDestroyer(System.Action destroyer)
 {
  if (m_PropertyDestroyer == null || Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)
    {
            m_PropertyDestroyer = m_PropertyDestroyer + destroyer;
   }
   GC.KeepAlive(this);
  }

 /// <summary>
 /// The observer is released before the geometry type handle, and each step sits in finally so a
 /// throw in DestroyProperties still releases both.
 /// </summary>
 [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
 protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool safe)
 {
  if (safe)
  {
            try { DestroyProperties(); }
            finally
            {
                try { ((System.IDisposable)(m_spModelObserver)).Dispose(); }
                finally { ((System.IDisposable)(m_spNativeModel)).Dispose(); }
            }
  }
 }


 public void Dispose()
 {
  Dispose(true);
  GC.SuppressFinalize(this);
  GC.KeepAlive(this);
 }
}

}

namespace ZENVEVEL.ViewModels
{
 using ManagedUI.Interop;

 using System;
 using System.ComponentModel;

 using System.Collections.ObjectModel;
 using System.Collections.Generic;

 using System.Windows;
 using System.Windows.Input;
 using CNCSoftware.MVVM;

 using ManagedUI;

 /// <summary>
 /// Dialog view model exposing OK, Apply, Cancel and Help commands. It layers its own dispose flag
 /// on top of the surface-swept base.
 /// </summary>
 public class DialogButtonsViewModel2 : ManagedUI.Interop.SurfaceSweptViewModelBase, System.IDisposable
 {

  /// <summary>
  /// Private to this class. It is separate from the base class's flag of the same name.
  /// </summary>
  bool m_IsDisposed;

  System.Windows.Input.ICommand m_OKCommand;
  System.Windows.Input.ICommand m_ApplyCommand;
  System.Windows.Input.ICommand m_CancelCommand;
  System.Windows.Input.ICommand m_HelpCommand;

  /// <summary>
  /// Clears the field before raising `PropertyChanged`, so bound listeners read null. The old
  /// command is then disposed only if it implements `IDisposable`.
  /// </summary>
  void DestroyOKCommandProperty()
  {
   // Marks that a property teardown is in progress, on the flag shared through the base class.
   m_InPropertyDestroyer = true;
   System.Windows.Input.ICommand toDispose = m_OKCommand;
   m_OKCommand = null;
   RaisePropertyChanged(nameof(OKCommand));
   if (toDispose is System.IDisposable) ((System.IDisposable) toDispose).Dispose();
   GC.KeepAlive(this);
  }


  void DestroyApplyCommandProperty()
  {
   m_InPropertyDestroyer = true;
   System.Windows.Input.ICommand toDispose = m_ApplyCommand;
   m_ApplyCommand = null;
   RaisePropertyChanged(nameof(ApplyCommand));
   if (toDispose is System.IDisposable) ((System.IDisposable) toDispose).Dispose();
   GC.KeepAlive(this);
  }


  void DestroyCancelCommandProperty()
  {
   m_InPropertyDestroyer = true;
   System.Windows.Input.ICommand toDispose = m_CancelCommand;
   m_CancelCommand = null;
   RaisePropertyChanged(nameof(CancelCommand));
   if (toDispose is System.IDisposable) ((System.IDisposable) toDispose).Dispose();
   GC.KeepAlive(this);
  }


  void DestroyHelpCommandProperty()
  {
   m_InPropertyDestroyer = true;
   System.Windows.Input.ICommand toDispose = m_HelpCommand;
   m_HelpCommand = null;
   RaisePropertyChanged(nameof(HelpCommand));
   if (toDispose is System.IDisposable) ((System.IDisposable) toDispose).Dispose();
   GC.KeepAlive(this);
  }

  [System.ComponentModel.DisplayName("OKCommand")]
  public System.Windows.Input.ICommand OKCommand
  {
   get { return m_OKCommand; }
  }

  [System.ComponentModel.DisplayName("ApplyCommand")]
  public System.Windows.Input.ICommand ApplyCommand
  {
   get { return m_ApplyCommand; }
  }

  [System.ComponentModel.DisplayName("CancelCommand")]
  public System.Windows.Input.ICommand CancelCommand
  {
   get { return m_CancelCommand; }
  }

  [System.ComponentModel.DisplayName("HelpCommand")]
  public System.Windows.Input.ICommand HelpCommand
  {
   get { return m_HelpCommand; }
  }

  /// <summary>
  /// Override of the base `Dispose(bool)`. The public `Dispose()` reaches it with true.
  /// </summary>
  [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
  protected unsafe override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool safe)
  {
   if (safe)
   {
    try
    {
     // Only records that disposal happened; it does not gate the base call. A repeat
     // `Dispose(true)` still reaches `base.Dispose(true)`.
     if (!m_IsDisposed)
     {
      m_IsDisposed = true;
     }
    }
    finally
    {
     // Placed in finally, so the base release runs even if the block above throws.
     base.Dispose(true);
    }
   }
   else
   {
    // The false path does no local work and passes false on.
    // `SurfaceSweptViewModelBase.Dispose(false)` then releases nothing.
    try
    {
    }
    finally
    {
     base.Dispose(false);
    }
   }
  }
 }

}

public sealed partial class NativeValuesObserverHandle3 : System.IDisposable
{
 /// <summary>
 /// Native block whose first 8 bytes hold the observer's address.
 /// </summary>
 unsafe NativeInterop.NativeRecord080* pPtr;

 /// <summary>
 /// Returns the 8-byte pointer stored at the start of the block. Module1.DetachEditableValueViewModel10Observer receives it.
 /// </summary>
 [System.Runtime.CompilerServices.SpecialName]
 public unsafe ManagedUI.Interop.NativeBlockSmall56* op_MemberSelection()
 {
  long address = *(long*)pPtr;
  GC.KeepAlive(this);
  return (ManagedUI.Interop.NativeBlockSmall56*)(address);
 }

 /// <summary>
 /// Passes the block to `Module1.ResetNativeValuesObserverHandle3`. `ReleaseValuesObservers` calls
 /// this only after the observer has been detached.
 /// </summary>
 public unsafe void reset()
 {
  global::Module1.ResetNativeValuesObserverHandle3((NativeInterop.NativeRecord080*)(pPtr));
  GC.KeepAlive(this);
 }

 [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
 protected void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool safe)
 {
  if (safe)
         ReleaseOnDispose();
  else
         ReleaseOnFinalize();
 }

 public void Dispose()
 {
  Dispose(true);
  GC.SuppressFinalize(this);
  GC.KeepAlive(this);
 }
}

namespace ManagedUI.Interop
{

    /// <summary>
    /// The debugger shows an instance through the `DebuggerDisplay` property, with quotes
    /// suppressed.
    /// </summary>
    [System.Diagnostics.DebuggerDisplay("{DebuggerDisplay,nq}")]
    public abstract class EditableValueViewModel10 : NativeValidatedViewModel, System.IDisposable
    {

        /// <summary>
        /// Guards `ReleaseValuesObservers`, so the detach and reset steps run at most once.
        /// </summary>
        bool m_IsDisposed;

        System.Windows.Input.ICommand m_EnterKeyCommand;

        System.Windows.Input.ICommand m_DeleteCommand;

        /// <summary>
        /// Abstract hooks for adding and removing a native value in one of the value collections.
        /// Each concrete subclass supplies them.
        /// </summary>
        protected abstract unsafe void AddCollectionValue(System.Collections.ObjectModel.ObservableCollection<ZENVEVEL.Interop.SurfaceSweptManagerViewModel.GeometryType> collection, NativeInterop.NativeBlockIris* spValue);

        protected abstract unsafe void RemoveCollectionValue(System.Collections.ObjectModel.ObservableCollection<ZENVEVEL.Interop.SurfaceSweptManagerViewModel.GeometryType> collection, NativeInterop.NativeBlockIris* spValue);

        /// <summary>
        /// Backing field for the virtual `Value`. An override that uses its own auto-property does
        /// not read or write this field.
        /// </summary>
        ZENVEVEL.Interop.SurfaceSweptManagerViewModel.GeometryType m_Value;

        System.Collections.ObjectModel.ObservableCollection<ZENVEVEL.Interop.SurfaceSweptManagerViewModel.GeometryType> m_StandardValues;

        System.Collections.ObjectModel.ObservableCollection<ZENVEVEL.Interop.SurfaceSweptManagerViewModel.GeometryType> m_RecentValues;

        /// <summary>
        /// Two observer handles of the same type: one for standard values and one for recent
        /// values.
        /// </summary>
        readonly global::NativeValuesObserverHandle3 m_spStandardValuesObserver;
        readonly global::NativeValuesObserverHandle3 m_spRecentValuesObserver;

        /// <summary>
        /// The standard observer is released before the recent one. Each observer pointer is handed
        /// to DetachEditableValueViewModel10Observer before its handle is reset, because after the reset the handle no longer refers
        /// to it.
        /// </summary>
        unsafe void ReleaseValuesObservers()
        {
            // Returns at once on a second call, so no handle is detached or reset twice.
            if (m_IsDisposed)
                return;
            global::Module1.DetachEditableValueViewModel10Observer(m_spStandardValuesObserver.op_MemberSelection());
            m_spStandardValuesObserver.reset();
            global::Module1.DetachEditableValueViewModel10Observer(m_spRecentValuesObserver.op_MemberSelection());
            m_spRecentValuesObserver.reset();
            // Always true at this point, because the early return has already handled the disposed
            // case.
            if (!m_IsDisposed)
            {
                m_IsDisposed = true;
            }
        }


        /// <summary>
        /// Same clear, notify, dispose sequence as the other command destroyers.
        /// </summary>
        void DestroyEnterKeyCommandProperty()
        {
            m_InPropertyDestroyer = true;
            System.Windows.Input.ICommand toDispose = m_EnterKeyCommand;
            m_EnterKeyCommand = null;
            RaisePropertyChanged(nameof(EnterKeyCommand));
            if (toDispose is System.IDisposable) ((System.IDisposable)toDispose).Dispose();
            GC.KeepAlive(this);
        }

        [System.ComponentModel.Category("EditableValue")]
        [System.ComponentModel.DisplayName("EnterKeyCommand")]
        public System.Windows.Input.ICommand EnterKeyCommand
        {
            get { return m_EnterKeyCommand; }
        }

        [System.ComponentModel.DisplayName("DeleteCommand")]
        [System.ComponentModel.Category("EditableValue")]
        public System.Windows.Input.ICommand DeleteCommand
        {
            get { return m_DeleteCommand; }
        }

        /// <summary>
        /// Virtual, so `DebuggerDisplay` and other readers see a subclass's override.
        /// </summary>
        [System.ComponentModel.Category("EditableValue")]
        public virtual ZENVEVEL.Interop.SurfaceSweptManagerViewModel.GeometryType Value
        {
            get { return m_Value; }
            set
            {
                m_Value = value;
            }
        }

        /// <summary>
        /// Plain auto-properties with one-byte bool marshaling. No change notification is raised
        /// when they are set.
        /// </summary>
        [System.ComponentModel.Category("EditableValue")]
        public bool IsEnabled
        { 
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get;
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            set;
        }

        [System.ComponentModel.Category("EditableValue")]
        public bool IsReadOnly
        { 
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get;
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            set;
        }

        [System.ComponentModel.Category("EditableValue")]
        public bool IsHardLocked
        { 
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get;
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            set;
        }

        [System.ComponentModel.Category("EditableValue")]
        public bool IsSoftLocked
        { 
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get;
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            set;
        }

        [System.ComponentModel.Category("EditableValue")]
        public bool HasSyntaxError
        { 
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get;
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            set;
        }

        [System.ComponentModel.Category("EditableValue")]
        public bool HasValue
        { 
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get;
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            set;
        }

        /// <summary>
        /// Setting this replaces the collection reference without raising `PropertyChanged`.
        /// </summary>
        [System.ComponentModel.Category("EditableValue")]
        public System.Collections.ObjectModel.ObservableCollection<ZENVEVEL.Interop.SurfaceSweptManagerViewModel.GeometryType> StandardValues
        {
            get { return m_StandardValues; }
            set
            {
                m_StandardValues = value;
            }
        }

        [System.ComponentModel.Category("EditableValue")]
        public bool UseRecentValues
        { 
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get;
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            set;
        }

        [System.ComponentModel.Category("EditableValue")]
        public bool CanRemoveRecentValues
        { 
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get;
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            set;
        }

        [System.ComponentModel.Category("EditableValue")]
        public System.Collections.ObjectModel.ObservableCollection<ZENVEVEL.Interop.SurfaceSweptManagerViewModel.GeometryType> RecentValues
        {
            get { return m_RecentValues; }
            set
            {
                m_RecentValues = value;
            }
        }

        /// <summary>
        /// Reads the virtual `Value`, so subclasses that override it are shown correctly.
        /// </summary>
        protected virtual string DebuggerDisplay
        {
            get
            {
                ZENVEVEL.Interop.SurfaceSweptManagerViewModel.GeometryType strVal_ = Value;
                // For example, a `Value` of `GeometryType.Surface` yields the text `{Surface}`.
                string Result = "{" + strVal_ + "}";
                GC.KeepAlive(this);
                return Result;
            }
        }

        /// <summary>
        /// Releases in this order: values observers detached, then base teardown, then the
        /// recent-values handle, then the standard-values handle. Each step sits in finally, so a
        /// throw does not skip the later releases.
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override unsafe void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool safe)
        {
            if (safe)
            {
                // Detaches while the handles still point at their observers. The handles
                // themselves are disposed only after the base cleanup.
                try { ReleaseValuesObservers(); }
                finally
                {
                    try { base.Dispose(true); }
                    finally
                    {
                        try { ((System.IDisposable)(m_spRecentValuesObserver)).Dispose(); }
                        finally
                        {
                            try { ((System.IDisposable)(m_spStandardValuesObserver)).Dispose(); }
                            finally
                            {
                            }
                        }
                    }
                }
            }
            else
            {
                // The unsafe path leaves the observer handles alone and only forwards false to the
                // base.
                try
                {
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    }

}

namespace ManagedUI.Interop
{
using System;
using System.ComponentModel;

using System.Collections.ObjectModel;
using System.Collections.Generic;

using System.Windows;
using System.Windows.Input;
using CNCSoftware.MVVM;

using ManagedUI;

public partial class AssignableValueViewModel6 : EditableValueViewModel10
{

    /// <summary>
    /// Private to this class, and distinct from the flags of the same name in the base classes.
    /// </summary>
    bool m_IsDisposed;

    System.Windows.Input.ICommand m_AssignValueCommand;

    /// <summary>
    /// Clears the command before notifying, then disposes the old one if it implements
    /// `IDisposable`.
    /// </summary>
    void DestroyAssignValueCommandProperty()
    {
        m_InPropertyDestroyer = true;
        System.Windows.Input.ICommand toDispose = m_AssignValueCommand;
        m_AssignValueCommand = null;
        RaisePropertyChanged(nameof(AssignValueCommand));
        if (toDispose is System.IDisposable) ((System.IDisposable)toDispose).Dispose();
        GC.KeepAlive(this);
    }

    [System.ComponentModel.Browsable(false)]
    [System.ComponentModel.DisplayName("AssignValueCommand")]
    public System.Windows.Input.ICommand AssignValueCommand
    {
        get { return m_AssignValueCommand; }
    }

    /// <summary>
    /// Replaces the base `Value` with a compiler-backed auto-property, so `m_Value` in the base is
    /// not used through this type.
    /// </summary>
    public override ZENVEVEL.Interop.SurfaceSweptManagerViewModel.GeometryType Value
    { get; set; }

    void OnAssignValueCommand(string value)
    {
        // Parses the text as a `GeometryType` name, case-sensitively. For example, "Surface"
        // becomes `GeometryType.Surface`. An unknown name throws `ArgumentException`, and null
        // throws `ArgumentNullException`.
        Value = (ZENVEVEL.Interop.SurfaceSweptManagerViewModel.GeometryType)Enum.Parse(global::ZENVEVEL.Interop.SurfaceSweptManagerViewModel.GeometryType.Surface.GetType(), value);
        GC.KeepAlive(this);
    }

    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected unsafe override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool safe)
    {
        if (safe)
        {
            try
            {
                if (!m_IsDisposed)
                {
                    m_IsDisposed = true;
                }
            }
            finally
            {
                // Runs the base teardown, which detaches the value observers and releases the
                // native handles, even if the flag step throws.
                base.Dispose(true);
            }
        }
        else
        {
            try
            {
            }
            finally
            {
                base.Dispose(false);
            }
        }
    }
}

}
