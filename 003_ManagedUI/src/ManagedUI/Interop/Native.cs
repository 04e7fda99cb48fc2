/*
 * Wraps native objects for WPF-style view models: each Ptr class holds a pointer to a native block
 * whose first 64-bit slot is read as the native interface, and reset and Dispose go through
 * Module1 or private dispose/finalize helpers. The view model bases raise PropertyChanged and
 * ErrorsChanged, expose the native interface through RawNativeModel, and keep "destroyer" setters
 * that derived classes register when they assign commands or child view models. Dispose(true)
 * first calls those destroyers with null and resets the native model, then disposes the observer
 * wrapper and finally the model wrapper. The dialog and geometry value classes add command and
 * state properties on top.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security;
using System.ComponentModel;
using System.Windows.Input;
using System.Windows.Threading;

public sealed unsafe partial class NativeSurfaceNetManagerPtr : IDisposable {
/// <summary>
/// Points at a native block; only its first 8 bytes are read here, as the address of the
/// ISurfaceNetManager.
/// </summary>
private NativeLayouts.NativeBlob093* pPtr;
/// <summary>
/// Dereferences pPtr as a long and casts it to the interface pointer; KeepAlive keeps this wrapper
/// reachable until the read has finished, so the block cannot be released mid-read.
/// </summary>
public ISurfaceNetManager* GetNativeModel() { ISurfaceNetManager* result = (ISurfaceNetManager*) *(long*) pPtr; GC.KeepAlive(this); return result; }
/// <summary>
/// Returns the same pointer as GetNativeModel, read the same way.
/// </summary>
[SpecialName]
public ISurfaceNetManager* op_MemberSelection() { ISurfaceNetManager* result = (ISurfaceNetManager*) *(long*) pPtr; GC.KeepAlive(this); return result; }

/// <summary>
/// Passes the wrapper's block to Module1.ResetSurfaceNetManagerPtr; the view model base calls this
/// from dispose before the wrapper itself is disposed.
/// </summary>
public void reset() {
Module1.ResetSurfaceNetManagerPtr(pPtr);
GC.KeepAlive(this);}
/// <summary>
/// Dispose(true) goes to dispose and Dispose(false) to finalize; the public Dispose always takes
/// the true path and then suppresses finalization.
/// </summary>
[HandleProcessCorruptedStateExceptions] protected void Dispose([MarshalAs(UnmanagedType.U1)]bool disposing) {if (true == disposing) {dispose(); } else {finalize();}}public void Dispose() {Dispose(true);GC.SuppressFinalize(this); GC.KeepAlive(this);}

}
public sealed unsafe partial class NativeModelObserverPtr : IDisposable {
private NativeLayouts.NativeRecord134* pPtr;
/// <summary>
/// Hands both this wrapper's block and the caller's pointer to Module1.ResetModelObserverPtr.
/// </summary>
public void reset(ManagedUI.Interop.OpaqueBlock072* ptr) {
Module1.ResetModelObserverPtr(pPtr, ptr);
GC.KeepAlive(this);}
[HandleProcessCorruptedStateExceptions] protected void Dispose([MarshalAs(UnmanagedType.U1)]bool disposing) {if (true == disposing) {dispose(); } else {finalize();}}public void Dispose() {Dispose(true);GC.SuppressFinalize(this); GC.KeepAlive(this);}

}

namespace ManagedUI.Interop {
[TypeConverter(typeof(ExpandableObjectConverter))]
public partial class NativeViewModelBase7 : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable {
/// <summary>
/// Backing delegate for PropertyChanged; it is null until the first handler is added.
/// </summary>
private PropertyChangedEventHandler PropertyChangedImpl;
private EventHandler<DataErrorsChangedEventArgs> ErrorsChangedImpl;
#pragma warning disable 649

protected readonly global::NativeSurfaceNetManagerPtr m_spNativeModel;
private readonly global::NativeModelObserverPtr m_spModelObserverImpl;
#pragma warning restore 649
/// <summary>
/// Set only at the end of dispose, after every destroyer and the native reset have run; if one of
/// them throws, the flag stays false.
/// </summary>
private Boolean m_IsDisposed;
/// <summary>
/// Multicast delegate made of every command setter registered so far; invoking it with null sets
/// each command property back to null.
/// </summary>
private Action<ICommand> m_CommandDestroyer;
/// <summary>
/// Setters that each take one argument, invoked with null on dispose; the list is only appended to.
/// </summary>
private readonly List<Delegate> m_PropertyDestroyers;
private void dispose()
{
// A second call returns here, so destroyers and the native reset run once.
if (this.m_IsDisposed)
{
return;
}
{
Action<ICommand> commandDestroyer = m_CommandDestroyer;
if (null != commandDestroyer) {
// If a setter was registered more than once, the later copies find the property already null and
// change nothing.
commandDestroyer(null);
m_CommandDestroyer = null;
}
}
foreach (Delegate item in m_PropertyDestroyers)
{
// DynamicInvoke passes a single null argument, so each stored delegate must take exactly one
// reference-type parameter; an exception thrown inside it arrives wrapped in
// TargetInvocationException.
item.DynamicInvoke(new object[] {null});
}
{
// Runs after the destroyers, so child view models and commands are released while the native model
// still exists.
m_spNativeModel.reset();
}
{
if (false == this.m_IsDisposed)
{
this.m_IsDisposed = true;
}
}
}

public virtual event PropertyChangedEventHandler PropertyChanged {
// Synchronized locks on the instance, so concurrent add and remove calls cannot lose each other's
// handlers.
[MethodImpl(MethodImplOptions.Synchronized)]
add {PropertyChangedImpl = (PropertyChangedEventHandler) Delegate.Combine(PropertyChangedImpl, value); GC.KeepAlive(this);}
[MethodImpl(MethodImplOptions.Synchronized)]
remove {PropertyChangedImpl = (PropertyChangedEventHandler) Delegate.Remove(PropertyChangedImpl, value); GC.KeepAlive(this);}}
[SpecialName]
protected virtual void raise_PropertyChanged(Object sender, PropertyChangedEventArgs args) {PropertyChangedEventHandler eh = PropertyChangedImpl;if(null != eh) eh(sender, args);}

/// <summary>
/// Always reports this object as the sender.
/// </summary>
public virtual void RaisePropertyChanged(string propertyName) { raise_PropertyChanged((object) this, new PropertyChangedEventArgs((string) propertyName)); }

public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged {
[MethodImpl(MethodImplOptions.Synchronized)]
add {ErrorsChangedImpl = (EventHandler<DataErrorsChangedEventArgs>) Delegate.Combine(ErrorsChangedImpl, value); GC.KeepAlive(this);}
[MethodImpl(MethodImplOptions.Synchronized)]
remove {ErrorsChangedImpl = (EventHandler<DataErrorsChangedEventArgs>) Delegate.Remove(ErrorsChangedImpl, value); GC.KeepAlive(this);}}
[SpecialName]
protected virtual void raise_ErrorsChanged(Object sender, DataErrorsChangedEventArgs args) {EventHandler<DataErrorsChangedEventArgs> eh = ErrorsChangedImpl;if(null != eh) eh(sender, args);}

/// <summary>
/// RawNativeModel reads the pointer from the model wrapper on every access, so it follows any reset
/// made there.
/// </summary>
public void RaiseErrorsChanged(string propertyName) { raise_ErrorsChanged((object) this, new DataErrorsChangedEventArgs((string) propertyName)); }public unsafe global::ISurfaceNetManager* RawNativeModel { get { global::ISurfaceNetManager* result = this.m_spNativeModel.GetNativeModel(); GC.KeepAlive(this); return result; } }

/// <summary>
/// Accepts only setters typed for the editable geometry view model, stores them as plain Delegate,
/// and dispose later invokes them with null.
/// </summary>
protected void RegisterPropertyDestroyer(Action<ZENVEVEL.ViewModels.SurfaceNetManagerViewModel.EditableGeometryTypeViewModel> setter) { m_PropertyDestroyers.Add(setter); GC.KeepAlive(this);}
/// <summary>
/// Combines rather than replaces, so each registration adds one more setter to the chain.
/// </summary>
protected void RegisterCommandDestroyer(Action<ICommand> setter) { m_CommandDestroyer = (Action<ICommand>) Delegate.Combine(m_CommandDestroyer, setter); GC.KeepAlive(this); }
/// <summary>
/// Does nothing when disposing is false; otherwise the nested finally blocks still dispose the
/// observer and then the model wrapper if dispose or the observer throws.
/// </summary>
[HandleProcessCorruptedStateExceptions] protected virtual void Dispose([MarshalAs(UnmanagedType.U1)]bool disposing) {if (true == disposing) {try { dispose();} finally {try {((IDisposable)m_spModelObserverImpl).Dispose();} finally {((IDisposable)m_spNativeModel).Dispose();}}}}
public void Dispose() {Dispose(true);GC.SuppressFinalize(this);GC.KeepAlive(this);}

    /// <summary>
    /// Never changes, so ErrorsChanged subscribers get no error state from this class itself.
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

namespace ZENVEVEL.Interop {
/// <summary>
/// Holds the four dialog command slots; unlike the other command properties here, these setters
/// register no destroyer and raise no PropertyChanged.
/// </summary>
public class NativeDialogViewModel : ManagedUI.Interop.NativeViewModelBase7, IDisposable {
private ICommand m_OKCommand;
private ICommand m_ApplyCommand;
private ICommand m_CancelCommand;
private ICommand m_HelpCommand;
public ICommand OKCommand { get { return m_OKCommand; } set { m_OKCommand = value; } }
public ICommand ApplyCommand { get { return m_ApplyCommand; } set { m_ApplyCommand = value; } }
public ICommand CancelCommand { get { return m_CancelCommand; } set { m_CancelCommand = value; } }
public ICommand HelpCommand { get { return m_HelpCommand; } set { m_HelpCommand = value; } }
/// <summary>
/// Forwards both values to the base; only the true path releases anything there.
/// </summary>
[HandleProcessCorruptedStateExceptions] protected override void Dispose([MarshalAs(UnmanagedType.U1)]bool disposing) {if (true == disposing) {base.Dispose(true);} else {base.Dispose(false);}}
}
}

public sealed unsafe partial class NativeEditableGeometryPtr : IDisposable {
private NativeLayouts.NativeBlob092* pPtr;
/// <summary>
/// Same first-slot read as the surface manager wrapper, but typed as the editable geometry
/// interface.
/// </summary>
public ISurfaceNetManager.IEditableGeometryType* GetNativeModel() { ISurfaceNetManager.IEditableGeometryType* result = (ISurfaceNetManager.IEditableGeometryType*) *(long*) pPtr; GC.KeepAlive(this); return result; }
[SpecialName]
public ISurfaceNetManager.IEditableGeometryType* op_MemberSelection() { ISurfaceNetManager.IEditableGeometryType* result = (ISurfaceNetManager.IEditableGeometryType*) *(long*) pPtr; GC.KeepAlive(this); return result; }

public void reset() {
Module1.ResetEditableGeometryPtr(pPtr);
GC.KeepAlive(this);}
[HandleProcessCorruptedStateExceptions] protected void Dispose([MarshalAs(UnmanagedType.U1)]bool disposing) {if (true == disposing) {dispose(); } else {finalize();}}public void Dispose() {Dispose(true);GC.SuppressFinalize(this); GC.KeepAlive(this);}

}
public sealed unsafe partial class NativeEditableGeometryObserverPtr : IDisposable {
private NativeLayouts.NativeRecord1332* pPtr;
public void reset(ManagedUI.Interop.OpaqueBlock071* ptr) {
Module1.ResetEditableGeometryObserverPtr(pPtr, ptr);
GC.KeepAlive(this);}
[HandleProcessCorruptedStateExceptions] protected void Dispose([MarshalAs(UnmanagedType.U1)]bool disposing) {if (true == disposing) {dispose(); } else {finalize();}}public void Dispose() {Dispose(true);GC.SuppressFinalize(this); GC.KeepAlive(this);}

}

namespace ManagedUI.Interop {
[TypeConverter(typeof(ExpandableObjectConverter))]
public partial class NativeEditableGeometryViewModelBase : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable {
private PropertyChangedEventHandler PropertyChangedImpl;
private EventHandler<DataErrorsChangedEventArgs> ErrorsChangedImpl;
#pragma warning disable 649

/// <summary>
/// Wraps the editable geometry native model; dispose resets it before it is disposed.
/// </summary>
protected readonly global::NativeEditableGeometryPtr m_spNativeModel;
private readonly global::NativeEditableGeometryObserverPtr m_spModelObserverImpl;
#pragma warning restore 649
private Boolean m_IsDisposed;
private Action<ICommand> m_CommandDestroyer;
private readonly List<Delegate> m_PropertyDestroyers;
private void dispose()
{
if (this.m_IsDisposed)
{
return;
}
{
Action<ICommand> commandDestroyer = m_CommandDestroyer;
if (null != commandDestroyer) {
commandDestroyer(null);
m_CommandDestroyer = null;
}
}
foreach (Delegate item in m_PropertyDestroyers)
{
item.DynamicInvoke(new object[] {null});
}
{
m_spNativeModel.reset();
}
{
if (false == this.m_IsDisposed)
{
this.m_IsDisposed = true;
}
}
}
public virtual event PropertyChangedEventHandler PropertyChanged {
[MethodImpl(MethodImplOptions.Synchronized)]
add {PropertyChangedImpl = (PropertyChangedEventHandler) Delegate.Combine(PropertyChangedImpl, value); GC.KeepAlive(this);}
[MethodImpl(MethodImplOptions.Synchronized)]
remove {PropertyChangedImpl = (PropertyChangedEventHandler) Delegate.Remove(PropertyChangedImpl, value); GC.KeepAlive(this);}}
[SpecialName]
protected virtual void raise_PropertyChanged(Object sender, PropertyChangedEventArgs args) {PropertyChangedEventHandler eh = PropertyChangedImpl;if(null != eh) eh(sender, args);}

public virtual void RaisePropertyChanged(string propertyName) { raise_PropertyChanged((object) this, new PropertyChangedEventArgs((string) propertyName)); }

/// <summary>
/// Get-only auto property with no assignment in this class, so it keeps its default false.
/// </summary>
public virtual Boolean HasErrors { get; }

public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged {
[MethodImpl(MethodImplOptions.Synchronized)]
add {ErrorsChangedImpl = (EventHandler<DataErrorsChangedEventArgs>) Delegate.Combine(ErrorsChangedImpl, value); GC.KeepAlive(this);}
[MethodImpl(MethodImplOptions.Synchronized)]
remove {ErrorsChangedImpl = (EventHandler<DataErrorsChangedEventArgs>) Delegate.Remove(ErrorsChangedImpl, value); GC.KeepAlive(this);}}
[SpecialName]
protected virtual void raise_ErrorsChanged(Object sender, DataErrorsChangedEventArgs args) {EventHandler<DataErrorsChangedEventArgs> eh = ErrorsChangedImpl;if(null != eh) eh(sender, args);}

/// <summary>
/// RawNativeModel reads the geometry interface from the model wrapper each time it is accessed.
/// </summary>
public void RaiseErrorsChanged(string propertyName) { raise_ErrorsChanged((object) this, new DataErrorsChangedEventArgs((string) propertyName)); }public unsafe global::ISurfaceNetManager.IEditableGeometryType* RawNativeModel { get { global::ISurfaceNetManager.IEditableGeometryType* result = this.m_spNativeModel.GetNativeModel(); GC.KeepAlive(this); return result; } }

protected void RegisterCommandDestroyer(Action<ICommand> setter) { m_CommandDestroyer = (Action<ICommand>) Delegate.Combine(m_CommandDestroyer, setter); GC.KeepAlive(this); }
[HandleProcessCorruptedStateExceptions] protected virtual void Dispose([MarshalAs(UnmanagedType.U1)]bool disposing) {if (true == disposing) {try { dispose();} finally {try {((IDisposable)m_spModelObserverImpl).Dispose();} finally {((IDisposable)m_spNativeModel).Dispose();}}}}
public void Dispose() {Dispose(true);GC.SuppressFinalize(this);GC.KeepAlive(this);}

    public virtual System.Collections.IEnumerable GetErrors(string propertyName)
    {
        // No errors are recorded on this view model: HasErrors is always false.
        return System.Array.Empty<object>();
    }
}
/// <summary>
/// Adds an enter-key command and plain state flags; only the command setter notifies listeners.
/// </summary>
public abstract class EditableGeometryValueViewModelBase : ManagedUI.Interop.NativeEditableGeometryViewModelBase, IDisposable {
private ICommand m_EnterKeyCommand;
private ZENVEVEL.ViewModels.SurfaceNetManagerViewModel.GeometryType m_Value;
[DisplayName("EnterKey")]
public ICommand EnterKeyCommand {
get { return m_EnterKeyCommand; }
private set {
// Each non-null assignment adds one more destroyer that will set the command back to null on
// dispose.
if (null != value) { RegisterCommandDestroyer(x => EnterKeyCommand = x); }
ICommand former = m_EnterKeyCommand;
// Assigning the current instance again skips notification and disposal.
if (former != value) {
m_EnterKeyCommand = value;
RaisePropertyChanged("EnterKeyCommand");
(former as IDisposable)?.Dispose();
}
GC.KeepAlive(this);
}
}
/// <summary>
/// Virtual, so the derived assignable class replaces this storage with its own.
/// </summary>
public virtual ZENVEVEL.ViewModels.SurfaceNetManagerViewModel.GeometryType Value { get { return this.m_Value; } set { m_Value = value; } }
/// <summary>
/// Auto properties: changing these raises no PropertyChanged.
/// </summary>
public Boolean IsEnabled { get; set; }
public Boolean IsHardLocked { get; set; }
public Boolean IsSoftLocked { get; set; }
public Boolean HasSyntaxError { get; set; }
public Boolean HasValue { get; set; }
[HandleProcessCorruptedStateExceptions] protected override void Dispose([MarshalAs(UnmanagedType.U1)]bool disposing) {if (true == disposing) {base.Dispose(true);} else {base.Dispose(false);}}
}
public class AssignableGeometryValueViewModel : EditableGeometryValueViewModelBase {
private ICommand m_AssignValueCommand;
[DisplayName("AssignValue")]
public ICommand AssignValueCommand {
get { return m_AssignValueCommand; }
private set {
if (null != value) { RegisterCommandDestroyer(x => AssignValueCommand = x); }
ICommand former = m_AssignValueCommand;
if (former != value) {
m_AssignValueCommand = value;
RaisePropertyChanged("AssignValueCommand");
(former as IDisposable)?.Dispose();
}
GC.KeepAlive(this);
}
}
/// <summary>
/// This override has its own backing field, so m_Value in the base is neither read nor written
/// through Value on this type.
/// </summary>
public override ZENVEVEL.ViewModels.SurfaceNetManagerViewModel.GeometryType Value { get; set; }
private void OnAssignValueCommand(string value)
{
// Enum.Parse is case-sensitive and also accepts numeric text, so "3" gives value 3 whether or not
// a member has it; an unknown name throws ArgumentException and null throws ArgumentNullException.
this.Value = (ZENVEVEL.ViewModels.SurfaceNetManagerViewModel.GeometryType) Enum.Parse((Type) typeof(ZENVEVEL.ViewModels.SurfaceNetManagerViewModel.GeometryType), (string) value);
GC.KeepAlive(this);
}
[HandleProcessCorruptedStateExceptions] protected override void Dispose([MarshalAs(UnmanagedType.U1)]bool disposing) {if (true == disposing) {base.Dispose(true);} else {base.Dispose(false);}}
}
}
