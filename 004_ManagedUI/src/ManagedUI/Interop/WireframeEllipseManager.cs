/*
 * Wraps native model, observer and value-collection pointers in small disposable handle classes,
 * and builds notifying view models on top of them. Each handle keeps one pointer to a native block
 * and reads the first pointer-sized slot of that block as the interface pointer. `reset` and
 * native release go through `Module1` or through `DisposeNative`/`FinalizeNative`. Each view model
 * base owns one model handle and one observer handle and raises `PropertyChanged`/`ErrorsChanged`.
 * Disposal runs property cleanup first, then the observer, then the model, with nested `finally`
 * blocks so that a throw in one step does not skip the later ones. Derived view models add command
 * properties, and `EditableValueViewModel6` adds two value-collection observers that are detached
 * before base disposal and released last.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using ZENVEVEL.ViewModels;
using WireframeEllipseManagerViewModel = ZENVEVEL.Interop.WireframeEllipseManagerViewModel;

public sealed unsafe partial class NativeModelHandle11 : IDisposable
{
    /// <summary>
    /// Points to a native block, not to the interface itself. Both accessors below read through it
    /// with no null check.
    /// </summary>
    private NativeInterop.NativeChunkMaple* pPtr;

    public IWireframeEllipseManager* GetHandle()
    {
        // The cast to a pointer-to-pointer reads the first slot of the native block. The result is
        // that slot's content, not the address held in `pPtr`.
        IWireframeEllipseManager* result = *(IWireframeEllipseManager**)pPtr;
        // Keeps this wrapper reachable until the read has finished, so finalization cannot release
        // the native block while `pPtr` is being dereferenced.
        GC.KeepAlive(this);
        return result;
    }

    /// <summary>
    /// Returns the same value as `GetHandle`. `SpecialName` marks it as the member-selection
    /// operator, so native-style callers can use `handle-&gt;` syntax.
    /// </summary>
    [SpecialName]
    public IWireframeEllipseManager* op_MemberSelection()
    {
        IWireframeEllipseManager* result = *(IWireframeEllipseManager**)pPtr;
        GC.KeepAlive(this);
        return result;
    }

    /// <summary>
    /// `SuppressFinalize` runs only after `Dispose(true)` returns. If native release throws,
    /// finalization is still queued.
    /// </summary>
    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }

    /// <summary>
    /// Passes the block to `Module1.ResetModelHandle`. `pPtr` itself is left as it was, so later
    /// `GetHandle` calls read whatever the block then holds.
    /// </summary>
    public void reset()
    {
        Module1.ResetModelHandle(pPtr);
        GC.KeepAlive(this);
    }

    /// <summary>
    /// `disposing` is true for an explicit `Dispose` call and false on the finalizer path, which
    /// uses `FinalizeNative` instead. `HandleProcessCorruptedStateExceptions` lets corrupted-state
    /// exceptions from native release reach managed handlers on .NET Framework.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            DisposeNative();
        }
        else
        {
            FinalizeNative();
        }
    }
}

public sealed unsafe partial class NativeModelObserver3 : IDisposable
{
    /// <summary>
    /// Same layout as the model handle above, but with no accessor. This class only resets and
    /// releases its block.
    /// </summary>
    private NativeInterop.NativeBlock0992* pPtr;

    public void reset()
    {
        Module1.ResetModelObserver(pPtr);
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            DisposeNative();
        }
        else
        {
            FinalizeNative();
        }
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

[TypeConverter(typeof(ExpandableObjectConverter))]
public unsafe partial class EllipseNativeViewModelBase : IViewModelBase, IDisposable
{
    public static   string                  IsInvalidPropertyName;
    public static   string                  ErrorSeverity;
    public static   string                  WarningSeverity;
    public static   string                  InformationSeverity;
    /// <summary>
    /// Backing delegate for `PropertyChanged`. It is null while there are no subscribers.
    /// </summary>
    private         PropertyChangedEventHandler        m_PropertyChanged;
    private         EventHandler<DataErrorsChangedEventArgs>       m_ErrorsChanged;
    protected readonly   NativeModelHandle11         m_spNativeModel;
    protected            IObservableModelProxy*               m_pModelProxy;
    /// <summary>
    /// Set to true by the derived `Destroy...Property` methods before they clear their field.
    /// </summary>
    protected bool         m_InPropertyDestroyer;
    private readonly     NativeModelObserver3    m_spModelObserver;
    private bool           m_IsDisposed;
    /// <summary>
    /// Multicast chain built by `RegisterPropertyDestroyer`, holding at most one copy of each
    /// distinct delegate.
    /// </summary>
    private Action         m_PropertyDestroyer;


    private void raiseIsEmptyChanged()
    {
    }


    [SpecialName]
    protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs args)
    {
        // Copying the delegate to a local first means a handler removed on another thread between
        // the null check and the call cannot cause a null invocation.
        PropertyChangedEventHandler m_PropertyChanged1 = m_PropertyChanged;
        if (m_PropertyChanged1 != null)
        {
            m_PropertyChanged1(sender, args);
        }
    }
    public virtual event         PropertyChangedEventHandler        PropertyChanged
    {
        // `Synchronized` locks on this instance, so concurrent add/remove calls cannot lose each
        // other's `Combine`/`Remove` result.
        [MethodImpl(MethodImplOptions.Synchronized)]
        add
        {
         m_PropertyChanged = (PropertyChangedEventHandler)Delegate.Combine(m_PropertyChanged, value);
         GC.KeepAlive(this);
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        remove
        {
         m_PropertyChanged = (PropertyChangedEventHandler)Delegate.Remove(m_PropertyChanged, value);
         GC.KeepAlive(this);
        }
    }
    
    /// <summary>
    /// Sender is always this instance. The method is virtual, so subclasses can intercept every
    /// notification.
    /// </summary>
    public virtual void RaisePropertyChanged(string propertyName)
    {
        this.raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }
    
    [SpecialName]
    protected virtual void raise_ErrorsChanged(object sender, DataErrorsChangedEventArgs args)
    {
        EventHandler<DataErrorsChangedEventArgs> m_ErrorsChanged1 = m_ErrorsChanged;
        if (m_ErrorsChanged1 != null)
        {
            m_ErrorsChanged1(sender, args);
        }
    }
    public virtual event         EventHandler<DataErrorsChangedEventArgs>        ErrorsChanged
    {
        [MethodImpl(MethodImplOptions.Synchronized)]
        add
        {
         m_ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Combine(m_ErrorsChanged, value);
         GC.KeepAlive(this);
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        remove
        {
         m_ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Remove(m_ErrorsChanged, value);
         GC.KeepAlive(this);
        }
    }
    public void RaiseErrorsChanged(string propertyName)
    {
        this.raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
    }
    /// <summary>
    /// Hidden from property grids because a raw pointer is not editable. The pointer is the
    /// interface read from the first slot of the model handle's block.
    /// </summary>
    [Browsable(false)]
    public IWireframeEllipseManager* RawNativeModel
    {
        get
        {
            IWireframeEllipseManager* val = m_spNativeModel.GetHandle();
            GC.KeepAlive(this);
            return val;
        }
    }
    /// <summary>
    /// Skips a delegate that is already in the chain. For example, registering A, then B, then A
    /// again leaves A,B, because `LastIndexOf` compares by `Equals` (same target and method). With
    /// an empty chain, `Combine(null, destroyer)` returns `destroyer` alone.
    /// </summary>
    protected void RegisterPropertyDestroyer(Action destroyer)
    {
        if (m_PropertyDestroyer == null || Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)
        {
            m_PropertyDestroyer = (Action)Delegate.Combine(m_PropertyDestroyer, destroyer);
        }
        GC.KeepAlive(this);
    }


    public void Dispose()
    {
        Dispose(disposing: true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
    
    /// <summary>
    /// Order is cleanup, then observer, then model. The observer is released before the model it
    /// watches, and each inner `finally` still runs if an earlier step throws. With `disposing`
    /// false, nothing is done here.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            try
            {
                CleanupProperties();
            }
            finally
            {
                try
                {
                    m_spModelObserver.Dispose();
                }
                finally
                {
                    m_spNativeModel.Dispose();
                }
            }
        }
    }
}


}


namespace ZENVEVEL.ViewModels
{

/// <summary>
/// Dialog view model exposing OK, Apply, Cancel and Help commands over the ellipse model base.
/// Disposal marks its own flag and then hands off to the base, which releases the observer and
/// model.
/// </summary>
public class DialogViewModel13 : ManagedUI.Interop.EllipseNativeViewModelBase, IDisposable
{
    /// <summary>
    /// Private to this class and separate from the base class's own `m_IsDisposed`.
    /// </summary>
    private bool m_IsDisposed;

    private ICommand m_OKCommand;

    private ICommand m_ApplyCommand;

    private ICommand m_CancelCommand;

    private ICommand m_HelpCommand;


    /// <summary>
    /// Only sets the flag. A second call finds it already true and does nothing.
    /// </summary>
    private void DestroyIsEmptyProperty()
    {
        if (!m_IsDisposed)
        {
            m_IsDisposed = true;
        }
    }


    private void raiseIsEmptyChanged()
    {
    }


    [DisplayName("OKCommand")]
    public ICommand OKCommand
    {
        get
        {
            return m_OKCommand;
        }
    }

    /// <summary>
    /// Captures the command, clears the field, notifies, then disposes the old command. Raising
    /// before disposing means bindings re-read null rather than a command that is already disposed.
    /// Commands that are not `IDisposable` are simply dropped.
    /// </summary>
    private void DestroyOKCommandProperty()
    {
        m_InPropertyDestroyer = true;
        ICommand oKCommand = m_OKCommand;
        m_OKCommand = null;
        RaisePropertyChanged("OKCommand");
        if (oKCommand is IDisposable disposable)
        {
            disposable.Dispose();
        }
        GC.KeepAlive(this);
    }

    [DisplayName("ApplyCommand")]
    public ICommand ApplyCommand
    {
        get
        {
            return m_ApplyCommand;
        }
    }

    private void DestroyApplyCommandProperty()
    {
        m_InPropertyDestroyer = true;
        ICommand applyCommand = m_ApplyCommand;
        m_ApplyCommand = null;
        RaisePropertyChanged("ApplyCommand");
        if (applyCommand is IDisposable disposable)
        {
            disposable.Dispose();
        }
        GC.KeepAlive(this);
    }

    [DisplayName("CancelCommand")]
    public ICommand CancelCommand
    {
        get
        {
            return m_CancelCommand;
        }
    }

    private void DestroyCancelCommandProperty()
    {
        m_InPropertyDestroyer = true;
        ICommand cancelCommand = m_CancelCommand;
        m_CancelCommand = null;
        RaisePropertyChanged("CancelCommand");
        if (cancelCommand is IDisposable disposable)
        {
            disposable.Dispose();
        }
        GC.KeepAlive(this);
    }

    [DisplayName("HelpCommand")]
    public ICommand HelpCommand
    {
        get
        {
            return m_HelpCommand;
        }
    }

    private void DestroyHelpCommandProperty()
    {
        m_InPropertyDestroyer = true;
        ICommand helpCommand = m_HelpCommand;
        m_HelpCommand = null;
        RaisePropertyChanged("HelpCommand");
        if (helpCommand is IDisposable disposable)
        {
            disposable.Dispose();
        }
        GC.KeepAlive(this);
    }
    
    /// <summary>
    /// The base `Dispose(true)` runs in `finally`, so the observer and model are released even if
    /// marking the flag throws.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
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
                base.Dispose(disposing: true);
            }
        }
        else
        {
            // On the finalizer path this class has nothing of its own to release, so only the base
            // call runs.
            try
            {
            }
            finally
            {
                base.Dispose(disposing: false);
            }
        }
    }
}



}

public sealed unsafe partial class EditableGeometryHandle3 : IDisposable
{
    /// <summary>
    /// Holds the native block for the editable-geometry interface. Its first slot is read as that
    /// interface.
    /// </summary>
    private NativeInterop.NativeChunkLumen* pPtr;

    /// <summary>
    /// Same read pattern as the model handle. No null check is made on `pPtr` or on the slot.
    /// </summary>
    public IWireframeEllipseManager.IEditableGeometryType* GetHandle()
    {
        IWireframeEllipseManager.IEditableGeometryType* result = *(IWireframeEllipseManager.IEditableGeometryType**)pPtr;
        GC.KeepAlive(this);
        return result;
    }



    [SpecialName]
    public IWireframeEllipseManager.IEditableGeometryType* op_MemberSelection()
    {
        IWireframeEllipseManager.IEditableGeometryType* result = *(IWireframeEllipseManager.IEditableGeometryType**)pPtr;
        GC.KeepAlive(this);
        return result;
    }


    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }

    /// <summary>
    /// Resets through `Module1.ResetGeometryHandle`. The `pPtr` field is not cleared.
    /// </summary>
    public void reset()
    {
        Module1.ResetGeometryHandle(pPtr);
        GC.KeepAlive(this);
    }

    /// <summary>
    /// True selects `DisposeNative` and false selects `FinalizeNative`, matching the other handles.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            DisposeNative();
        }
        else
        {
            FinalizeNative();
        }
    }
}

public sealed unsafe partial class EditableGeometryObserver : IDisposable
{
    /// <summary>
    /// Observer block for the editable geometry. It has no accessor, only `reset` and release.
    /// </summary>
    private NativeInterop.NativeBlock0982* pPtr;


    public void reset()
    {
        Module1.ResetGeometryObserver(pPtr);
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            DisposeNative();
        }
        else
        {
            FinalizeNative();
        }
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

[TypeConverter(typeof(ExpandableObjectConverter))]
public unsafe partial class EditableGeometryViewModel2 : IViewModelBase, IDisposable
{
    public static   string                  IsInvalidPropertyName;
    public static   string                  ErrorSeverity;
    public static   string                  WarningSeverity;
    public static   string                  InformationSeverity;
    private         PropertyChangedEventHandler        m_PropertyChanged;
    private         EventHandler<DataErrorsChangedEventArgs>       m_ErrorsChanged;
    /// <summary>
    /// Geometry handle paired with `m_spModelObserver`. `Dispose` releases the observer first and
    /// this handle second.
    /// </summary>
    protected readonly          EditableGeometryHandle3 m_spNativeModel;
    protected            IObservableModelProxy*               m_pModelProxy;
    protected bool         m_InPropertyDestroyer;
    private readonly     EditableGeometryObserver    m_spModelObserver;
    private bool           m_IsDisposed;
    private Action         m_PropertyDestroyer;


    private void raiseIsEmptyChanged()
    {
    }


    [SpecialName]
    protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs args)
    {
        PropertyChangedEventHandler m_PropertyChanged1 = m_PropertyChanged;
        if (m_PropertyChanged1 != null)
        {
            m_PropertyChanged1(sender, args);
        }
    }
    public virtual event         PropertyChangedEventHandler        PropertyChanged
    {
        [MethodImpl(MethodImplOptions.Synchronized)]
        add
        {
         m_PropertyChanged = (PropertyChangedEventHandler)Delegate.Combine(m_PropertyChanged, value);
         GC.KeepAlive(this);
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        remove
        {
         m_PropertyChanged = (PropertyChangedEventHandler)Delegate.Remove(m_PropertyChanged, value);
         GC.KeepAlive(this);
        }
    }
    
    public virtual void RaisePropertyChanged(string propertyName)
    {
        this.raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }

    public virtual bool HasErrors
    {
        // `U1` marshals the bool as a single byte across the native boundary.
        [return: MarshalAs(UnmanagedType.U1)]
        get;
    }
    
    [SpecialName]
    protected virtual void raise_ErrorsChanged(object sender, DataErrorsChangedEventArgs args)
    {
        EventHandler<DataErrorsChangedEventArgs> m_ErrorsChanged1 = m_ErrorsChanged;
        if (m_ErrorsChanged1 != null)
        {
            m_ErrorsChanged1(sender, args);
        }
    }
    public virtual event         EventHandler<DataErrorsChangedEventArgs>        ErrorsChanged
    {
        [MethodImpl(MethodImplOptions.Synchronized)]
        add
        {
         m_ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Combine(m_ErrorsChanged, value);
         GC.KeepAlive(this);
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        remove
        {
         m_ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Remove(m_ErrorsChanged, value);
         GC.KeepAlive(this);
        }
    }
    public void RaiseErrorsChanged(string propertyName)
    {
        this.raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
    }

    public bool IsInvalid
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get;
    }

    /// <summary>
    /// Interface pointer read from the geometry handle's first slot. It is hidden from property
    /// grids.
    /// </summary>
    [Browsable(false)]
    public IWireframeEllipseManager.IEditableGeometryType* RawNativeModel
    {
        get
        {
            IWireframeEllipseManager.IEditableGeometryType* val = m_spNativeModel.GetHandle();
            GC.KeepAlive(this);
            return val;
        }
    }
    /// <summary>
    /// Duplicate check by `Equals`. For example, registering the same method on the same instance
    /// twice keeps one entry.
    /// </summary>
    protected void RegisterPropertyDestroyer(Action destroyer)
    {
        if (m_PropertyDestroyer == null || Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)
        {
            m_PropertyDestroyer = (Action)Delegate.Combine(m_PropertyDestroyer, destroyer);
        }
        GC.KeepAlive(this);
    }


    public void Dispose()
    {
        Dispose(disposing: true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
    
    /// <summary>
    /// Same ordering as the ellipse base: cleanup, then observer, then model, each guarded by
    /// `finally`. The finalizer path does nothing here.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            try
            {
                CleanupProperties();
            }
            finally
            {
                try
                {
                    m_spModelObserver.Dispose();
                }
                finally
                {
                    m_spNativeModel.Dispose();
                }
            }
        }
    }
}


}

public sealed unsafe partial class ValueCollectionHandle : IDisposable
{
    /// <summary>
    /// Holds a native value-collection block whose first slot is read as a `NativeBlockSmall64`
    /// pointer.
    /// </summary>
    private NativeInterop.NativeRecord088* pPtr;

    [SpecialName]
    public ManagedUI.Interop.NativeBlockSmall64* op_MemberSelection()
    {
        // Reads the first slot of the block. `CleanupProperties` passes this pointer to
        // `Module1.DetachObserver`.
        ManagedUI.Interop.NativeBlockSmall64* result = *(ManagedUI.Interop.NativeBlockSmall64**)pPtr;
        GC.KeepAlive(this);
        return result;
    }

    public void reset()
    {
        // Resets through `Module1.ResetValueCollection`. `CleanupProperties` calls this only after
        // detaching.
        Module1.ResetValueCollection(pPtr);
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            DisposeNative();
        }
        else
        {
            FinalizeNative();
        }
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
/// The debugger shows the `DebuggerDisplay` string, and `nq` drops the surrounding quotes.
/// </summary>
[DebuggerDisplay("{DebuggerDisplay,nq}")]
public abstract class EditableValueViewModel6 : EditableGeometryViewModel2, IDisposable
{
    private bool m_IsDisposed;

    private ICommand m_EnterKeyCommand;

    private ICommand m_DeleteCommand;

    private WireframeEllipseManagerViewModel.GeometryType _value;

    private ObservableCollection<WireframeEllipseManagerViewModel.GeometryType> _standardValues;

    private ObservableCollection<WireframeEllipseManagerViewModel.GeometryType> _recentValues;

    /// <summary>
    /// Observer handles for the standard and recent value lists. They are detached in
    /// `CleanupProperties` and released at the end of `Dispose`.
    /// </summary>
    private readonly ValueCollectionHandle m_spStandardValuesObserver;

    private readonly ValueCollectionHandle m_spRecentValuesObserver;


    /// <summary>
    /// Subclasses decide how a native value becomes an entry in the given collection. The remove
    /// counterpart below mirrors it.
    /// </summary>
    protected abstract unsafe void AddCollectionValue(ObservableCollection<WireframeEllipseManagerViewModel.GeometryType> collection, NativeInterop.NativeBlockQuartz* spValue);

    protected abstract unsafe void RemoveCollectionValue(ObservableCollection<WireframeEllipseManagerViewModel.GeometryType> collection, NativeInterop.NativeBlockQuartz* spValue);
    
    /// <summary>
    /// Detaches each observer through the pointer read from its handle, then resets that handle,
    /// standard list first. This private method is called by this class's `Dispose`. The base
    /// class's `CleanupProperties` runs separately inside `base.Dispose`.
    /// </summary>
    private unsafe void CleanupProperties()
    {
        if (m_IsDisposed)
        {
            return;
        }
        Module1.DetachObserver(m_spStandardValuesObserver.op_MemberSelection());
        m_spStandardValuesObserver.reset();
        Module1.DetachObserver(m_spRecentValuesObserver.op_MemberSelection());
        m_spRecentValuesObserver.reset();
        // Reached only when the flag was false, so this marks cleanup as done. A second `Dispose`
        // then returns at the guard above.
        if (!m_IsDisposed)
        {
            m_IsDisposed = true;
        }
    }


    private void raiseIsEmptyChanged()
    {
    }


    [Category("EditableValue")]
    [DisplayName("EnterKeyCommand")]
    public ICommand EnterKeyCommand
    {
        get
        {
            return m_EnterKeyCommand;
        }
    }

    /// <summary>
    /// Clears the field and notifies before disposing the old command, so listeners never read a
    /// disposed command.
    /// </summary>
    private void DestroyEnterKeyCommandProperty()
    {
        m_InPropertyDestroyer = true;
        ICommand enterKeyCommand = m_EnterKeyCommand;
        m_EnterKeyCommand = null;
        RaisePropertyChanged("EnterKeyCommand");
        if (enterKeyCommand is IDisposable disposable)
        {
            disposable.Dispose();
        }
        GC.KeepAlive(this);
    }

    [DisplayName("DeleteCommand")]
    [Category("EditableValue")]
    public ICommand DeleteCommand
    {
        get
        {
            return m_DeleteCommand;
        }
    }
    
    /// <summary>
    /// Virtual. `AssignableValueViewModel2` overrides it with its own auto-property, so in that
    /// class reads and writes bypass `_value`.
    /// </summary>
    [Category("EditableValue")]
    public virtual WireframeEllipseManagerViewModel.GeometryType Value
    {
        get { return _value; }
        set { _value = value; }
    }

    [Category("EditableValue")]
    public bool IsEnabled { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }

    [Category("EditableValue")]
    public bool IsReadOnly { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }

    [Category("EditableValue")]
    public bool IsHardLocked { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }

    [Category("EditableValue")]
    public bool IsSoftLocked { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }

    [Category("EditableValue")]
    public bool HasSyntaxError { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }

    [Category("EditableValue")]
    public bool HasValue { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }

    [Category("EditableValue")]
    public ObservableCollection<WireframeEllipseManagerViewModel.GeometryType> StandardValues
    {
        get { return _standardValues; }
        set { _standardValues = value; }
    }

    [Category("EditableValue")]
    public bool UseRecentValues { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }

    [Category("EditableValue")]
    public bool CanRemoveRecentValues { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }

    [Category("EditableValue")]
    public ObservableCollection<WireframeEllipseManagerViewModel.GeometryType> RecentValues
    {
        get { return _recentValues; }
        set { _recentValues = value; }
    }

    /// <summary>
    /// Boxes `Value` and wraps its text in braces. For example, `GeometryType.Surface` shows as
    /// {Surface}, because an enum's `ToString` gives the member name.
    /// </summary>
    protected virtual string DebuggerDisplay
    {
        get
        {
            object value = Value;
            string result = "{" + value.ToString() + "}";
            GC.KeepAlive(this);
            return result;
        }
    }
    
    /// <summary>
    /// Runs own cleanup (detach and reset the two observers), then the base chain (base cleanup,
    /// geometry observer, geometry handle), then releases the recent and standard handles. Every
    /// later step sits in a `finally`, so each one runs even if an earlier one throws.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            try
            {
                CleanupProperties();
            }
            finally
            {
                try
                {
                    base.Dispose(disposing: true);
                }
                finally
                {
                    try
                    {
                        m_spRecentValuesObserver.Dispose();
                    }
                    finally
                    {
                        m_spStandardValuesObserver.Dispose();
                    }
                }
            }
        }
        else
        {
            try
            {
            }
            finally
            {
                // On the finalizer path, the collection handles are left to their own release and
                // only the base runs.
                base.Dispose(disposing: false);
            }
        }
    }
}

public partial class AssignableValueViewModel2 : EditableValueViewModel6
{
    /// <summary>
    /// Separate from the flags of `EditableValueViewModel6` and `EditableGeometryViewModel2`. It
    /// only records that this class's disposal ran.
    /// </summary>
    private bool m_IsDisposed;

    private ICommand m_AssignValueCommand;

    private void DestroyIsEmptyProperty()
    {
        if (!m_IsDisposed)
        {
            m_IsDisposed = true;
        }
    }


    private void raiseIsEmptyChanged()
    {
    }


    [Browsable(false)]
    [DisplayName("AssignValueCommand")]
    public ICommand AssignValueCommand
    {
        get
        {
            return m_AssignValueCommand;
        }
    }

    /// <summary>
    /// Same destroy order as the other commands: clear, notify, then dispose if `IDisposable`.
    /// </summary>
    private void DestroyAssignValueCommandProperty()
    {
        m_InPropertyDestroyer = true;
        ICommand assignValueCommand = m_AssignValueCommand;
        m_AssignValueCommand = null;
        RaisePropertyChanged("AssignValueCommand");
        if (assignValueCommand is IDisposable disposable)
        {
            disposable.Dispose();
        }
        GC.KeepAlive(this);
    }

    /// <summary>
    /// Auto-property override, so assigning here does not touch the base class's `_value`.
    /// </summary>
    public override WireframeEllipseManagerViewModel.GeometryType Value { get; set; }

    /// <summary>
    /// The enum type is taken from `Surface.GetType()`, so this is the `GeometryType` enum. For
    /// example, "Surface" parses to `Surface`. A numeric string such as "0" parses to the value 0
    /// even if no member has it. An unknown name throws `ArgumentException` and null throws
    /// `ArgumentNullException`, leaving `Value` unchanged.
    /// </summary>
    private void OnAssignValueCommand(string value)
    {
        Value = (WireframeEllipseManagerViewModel.GeometryType)Enum.Parse(WireframeEllipseManagerViewModel.GeometryType.Surface.GetType(), value);
        GC.KeepAlive(this);
    }
    
    /// <summary>
    /// Marks its own flag, then always calls the base in `finally`, which detaches the value
    /// observers and releases the geometry and collection handles.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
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
                base.Dispose(disposing: true);
            }
        }
        else
        {
            try
            {
            }
            finally
            {
                base.Dispose(disposing: false);
            }
        }
    }
}


}
