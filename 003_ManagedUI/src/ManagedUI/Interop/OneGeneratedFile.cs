/*
 * Wraps native rectangle-manager, geometry-type and observer records in disposable handles, and
 * builds notifying view models on top of those handles. Each handle reads the native interface
 * address from the start of its record and passes the record to Module1 routines to reset it. A
 * model view model holds one model handle and one observer handle. Its disposal clears registered
 * commands and child properties by calling their setters with null, resets the native model, then
 * disposes the observer handle and the model handle in that order. Derived view models expose
 * commands and editable values, and the small-arcs view model builds its editable children from a
 * native manager's getters.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using ManagedUI.Interop;
using CNCSoftware.MVVM.Commands;

public sealed partial class NativeRectangleManagerHandle : IDisposable
{
    /// <summary>
    /// Native record whose first eight bytes hold the interface address that GetNativeModel
    /// returns; reset and both Dispose paths hand this same record to native routines.
    /// </summary>
    private unsafe NativeLayouts.NativeRecord35* pPtr;

    /// <summary>
    /// Reinterprets the record's first eight bytes as an address and returns it as the manager
    /// interface; only that one read is done, and nothing behind the pointer is touched.
    /// </summary>
    public unsafe IWireframeRectangleManager* GetNativeModel()
    {
        IWireframeRectangleManager* result = (IWireframeRectangleManager*)(*(long*)pPtr);
        // Keeps this wrapper reachable until the native read has finished, so the garbage
        // collector cannot collect and finalize it mid-call.
        GC.KeepAlive(this);
        return result;
    }

    /// <summary>
    /// Returns the same pointer as GetNativeModel, by the same read.
    /// </summary>
    [SpecialName]
    public unsafe IWireframeRectangleManager* op_MemberSelection()
    {
        IWireframeRectangleManager* result = (IWireframeRectangleManager*)(*(long*)pPtr);
        GC.KeepAlive(this);
        return result;
    }

    public unsafe void reset()
    {
        // NativeModelViewModel7.ReleaseModel calls this only after its command and property
        // destroyers have run.
        Module1.ResetNativeRectangleManagerHandle(pPtr);
        GC.KeepAlive(this);
    }

    /// <summary>
    /// The U1 marshalling makes the flag a one-byte bool at the native boundary; true takes the
    /// explicit destroy path, false the finalization path.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            this.DestroyPointer();
        }
        else
        {
            this.FinalizePointer();
        }
    }

    public void Dispose()
    {
        this.Dispose(true);
        // After DestroyPointer has run, this stops the runtime from running a finalizer on the
        // object, so the finalization path does not run as well.
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}
public sealed partial class NativeObserverHandle5 : IDisposable
{
    /// <summary>
    /// Observer record; reset attaches a callback table to it, and the owning view model disposes
    /// it before the model handle.
    /// </summary>
    private unsafe NativeLayouts.Block16Part77* pPtr;

    /// <summary>
    /// Passes the callback table pointer together with the record, so the observer's target can be
    /// swapped or cleared through the handle.
    /// </summary>
    public unsafe void reset(ManagedUI.Interop.NativeObserverCallbacks* ptr)
    {
        Module1.ResetNativeObserverHandle5(pPtr, ptr);
        GC.KeepAlive(this);
    }

    /// <summary>
    /// Same split as the manager handle: DestroyPointer on explicit disposal, FinalizePointer
    /// otherwise.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            this.DestroyPointer();
        }
        else
        {
            this.FinalizePointer();
        }
    }

    public void Dispose()
    {
        this.Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}
namespace ManagedUI.Interop
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class NativeModelViewModel7 : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable
    {
        /// <summary>
        /// Backing delegate for the custom PropertyChanged accessors; null while nobody is
        /// subscribed.
        /// </summary>
        private PropertyChangedEventHandler m_PropertyChanged;

        private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChanged;

        /// <summary>
        /// Owned model handle: ReleaseModel resets it, and Dispose(true) disposes it last, after
        /// the observer.
        /// </summary>
        protected readonly global::NativeRectangleManagerHandle m_spNativeModel;

        /// <summary>
        /// Disposed before m_spNativeModel, so the observer is gone before the model handle it
        /// watches is destroyed.
        /// </summary>
        private readonly global::NativeObserverHandle5 m_spModelObserverImpl;

        /// <summary>
        /// Set once ReleaseModel has run.
        /// </summary>
        private bool m_IsDisposed;

        /// <summary>
        /// Called once with null during ReleaseModel and then cleared, so a second release does not
        /// call it again.
        /// </summary>
        private Action<ICommand> m_CommandDestroyer;

        /// <summary>
        /// Typed as Delegate because it holds setters with different parameter types; entries are
        /// never removed, so duplicates stay and run again on release.
        /// </summary>
        private readonly List<Delegate> m_PropertyDestroyers;

        /// <summary>
        /// Order matters: commands and child properties are dropped through their setters before
        /// the native model is reset, so no child still refers to the live model when the reset
        /// happens.
        /// </summary>
        private void ReleaseModel()
        {
            if (this.m_CommandDestroyer != null)
            {
                this.m_CommandDestroyer(null);
                this.m_CommandDestroyer = (Action<ICommand>)null;
            }

            foreach (Delegate destroyer in this.m_PropertyDestroyers)
            {
                // DynamicInvoke passes a single null argument whatever the setter's parameter
                // type; an exception from a setter comes back wrapped in TargetInvocationException
                // and ends the loop, but Dispose's finally blocks still dispose both handles.
                destroyer.DynamicInvoke(new object[] { null });
            }

            this.m_spNativeModel.reset();
            if (!this.m_IsDisposed)
            {
                this.m_IsDisposed = true;
            }
        }

        public virtual event PropertyChangedEventHandler PropertyChanged
        {
            // Synchronized locks on this instance, so concurrent subscribe and unsubscribe calls
            // cannot lose each other's changes.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                // Combine with a null field returns the new handler itself; subscribing the same
                // handler twice makes it run twice.
                this.m_PropertyChanged = (PropertyChangedEventHandler)Delegate.Combine((Delegate)this.m_PropertyChanged, (Delegate)value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                // Remove drops the last matching occurrence and leaves the list unchanged if the
                // handler is absent.
                this.m_PropertyChanged = (PropertyChangedEventHandler)Delegate.Remove((Delegate)this.m_PropertyChanged, (Delegate)value);
                GC.KeepAlive(this);
            }
        }

        [SpecialName]
        protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            // Copying to a local means an unsubscribe between the null check and the call cannot
            // leave a null delegate to invoke.
            PropertyChangedEventHandler propertyChangedEventHandler = this.m_PropertyChanged;

            if (propertyChangedEventHandler != null)
            {
                propertyChangedEventHandler(sender, args);
            }
        }

        /// <summary>
        /// Virtual so that subclasses can add notifications for dependent properties;
        /// WireframeRectangleManagerViewModel raises EnablePoint1 and EnablePoint2 after
        /// NumberSelected or AnchorToCenter.
        /// </summary>
        public virtual void RaisePropertyChanged(string propertyName)
        {
            this.raise_PropertyChanged((object)this, new PropertyChangedEventArgs(propertyName));
        }

        public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.m_ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Combine((Delegate)this.m_ErrorsChanged, (Delegate)value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.m_ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Remove((Delegate)this.m_ErrorsChanged, (Delegate)value);
                GC.KeepAlive(this);
            }
        }

        [SpecialName]
        protected virtual void raise_ErrorsChanged(object sender, DataErrorsChangedEventArgs args)
        {
            EventHandler<DataErrorsChangedEventArgs> eventHandler = this.m_ErrorsChanged;

            if (eventHandler != null)
            {
                eventHandler(sender, args);
            }
        }

        /// <summary>
        /// Not virtual, unlike RaisePropertyChanged, so subclasses cannot hook error notifications
        /// here.
        /// </summary>
        public void RaiseErrorsChanged(string propertyName)
        {
            this.raise_ErrorsChanged((object)this, new DataErrorsChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Pass-through to the model handle's pointer read; KeepAlive keeps this view model, and
        /// with it the handle, reachable during the read.
        /// </summary>
        public unsafe IWireframeRectangleManager* RawNativeModel
        {
            get
            {
                IWireframeRectangleManager* result = this.m_spNativeModel.GetNativeModel();
                GC.KeepAlive(this);
                return result;
            }
        }

        /// <summary>
        /// Each call appends; on release, every setter registered here is called with null, which
        /// disposes the current child and clears the property.
        /// </summary>
        protected void RegisterPropertyDestroyer(Action<EditableBoolViewModel> setter)
        {
            this.m_PropertyDestroyers.Add(setter);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Same list as RegisterPropertyDestroyer, with a geometry-type setter; mixing the two
        /// types in one list is why DynamicInvoke is used.
        /// </summary>
        protected void RegisterGeometryTypeDestroyer(Action<ZENVEVEL.ViewModels.WireframeRectangleManagerViewModel.EditableGeometryTypeViewModel> setter)
        {
            this.m_PropertyDestroyers.Add(setter);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// The nested finally blocks make sure the observer and model handles are disposed even if
        /// ReleaseModel or the observer's Dispose throws; a false flag does nothing here.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    this.ReleaseModel();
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
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// This type records no errors, so no ErrorsChanged-driven validation ever shows.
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
namespace ZENVEVEL.Interop
{
    /// <summary>
    /// Holds the four dialog commands as plain fields; assigning one does not raise
    /// PropertyChanged, so a binding that has already read a command keeps the old one.
    /// </summary>
    public class DialogViewModel17 : NativeModelViewModel7, IDisposable
    {
        private ICommand m_OKCommand;

        private ICommand m_ApplyCommand;

        private ICommand m_CancelCommand;

        private ICommand m_HelpCommand;

        public DialogViewModel17()
        {
        }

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
            // Adds nothing to the base disposal; the commands are not disposed here.
            base.Dispose(disposing);
        }
    }
}
public sealed partial class EditableGeometryTypeHandle : IDisposable
{
    /// <summary>
    /// Record whose first eight bytes hold the editable geometry-type interface address.
    /// </summary>
    private unsafe NativeLayouts.NativeRecord34* pPtr;

    /// <summary>
    /// Same eight-byte read as the manager handle, returned as the geometry-type interface.
    /// </summary>
    public unsafe IWireframeRectangleManager.IEditableGeometryType* GetNativeGeometryType()
    {
        IWireframeRectangleManager.IEditableGeometryType* result = (IWireframeRectangleManager.IEditableGeometryType*)(*(long*)pPtr);
        GC.KeepAlive(this);
        return result;
    }

    [SpecialName]
    public unsafe IWireframeRectangleManager.IEditableGeometryType* op_MemberSelection()
    {
        IWireframeRectangleManager.IEditableGeometryType* result = (IWireframeRectangleManager.IEditableGeometryType*)(*(long*)pPtr);
        GC.KeepAlive(this);
        return result;
    }

    public unsafe void reset()
    {
        // EditableGeometryTypeModelBase.ReleaseModel calls this after its destroyers have cleared
        // the commands and properties.
        Module1.ResetEditableGeometryTypeHandle(pPtr);
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            this.DestroyPointer();
        }
        else
        {
            this.FinalizePointer();
        }
    }

    public void Dispose()
    {
        this.Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}
public sealed partial class GeometryTypeObserverHandle : IDisposable
{
    /// <summary>
    /// Observer record for the geometry-type model; its view model disposes it before the model
    /// handle.
    /// </summary>
    private unsafe NativeLayouts.Block16Part76* pPtr;

    public unsafe void reset(ManagedUI.Interop.NativeGeometryObserverCallbacks* ptr)
    {
        // Attaches the given geometry observer callback table to the record through Module1.
        Module1.ResetGeometryTypeObserverHandle(pPtr, ptr);
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            this.DestroyPointer();
        }
        else
        {
            this.FinalizePointer();
        }
    }

    public void Dispose()
    {
        this.Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}
namespace ManagedUI.Interop
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class EditableGeometryTypeModelBase : INotifyDataErrorInfo, INotifyPropertyChanged, IDisposable
    {
        private PropertyChangedEventHandler m_PropertyChanged;

        private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChanged;

        /// <summary>
        /// Owned geometry-type handle; it is reset in ReleaseModel and disposed last in
        /// Dispose(true).
        /// </summary>
        protected readonly global::EditableGeometryTypeHandle m_spNativeModel;

        private readonly global::GeometryTypeObserverHandle m_spModelObserverImpl;

        private bool m_IsDisposed;

        /// <summary>
        /// Multicast delegate built by RegisterCommandDestroyer; calling it once with null runs
        /// every registered command setter in registration order.
        /// </summary>
        private Action<ICommand> m_CommandDestroyer;

        private readonly List<Delegate> m_PropertyDestroyers;

        /// <summary>
        /// Runs the same sequence as NativeModelViewModel7.ReleaseModel, but here the command
        /// destroyer can hold several setters.
        /// </summary>
        private void ReleaseModel()
        {
            if (this.m_CommandDestroyer != null)
            {
                this.m_CommandDestroyer(null);
                this.m_CommandDestroyer = (Action<ICommand>)null;
            }

            foreach (Delegate destroyer in this.m_PropertyDestroyers)
            {
                destroyer.DynamicInvoke(new object[] { null });
            }

            this.m_spNativeModel.reset();
            if (!this.m_IsDisposed)
            {
                this.m_IsDisposed = true;
            }
        }

        public virtual event PropertyChangedEventHandler PropertyChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.m_PropertyChanged = (PropertyChangedEventHandler)Delegate.Combine((Delegate)this.m_PropertyChanged, (Delegate)value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.m_PropertyChanged = (PropertyChangedEventHandler)Delegate.Remove((Delegate)this.m_PropertyChanged, (Delegate)value);
                GC.KeepAlive(this);
            }
        }

        [SpecialName]
        protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            PropertyChangedEventHandler propertyChangedEventHandler = this.m_PropertyChanged;

            if (propertyChangedEventHandler != null)
            {
                propertyChangedEventHandler(sender, args);
            }
        }

        public virtual void RaisePropertyChanged(string propertyName)
        {
            this.raise_PropertyChanged((object)this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Get-only auto property, so only a constructor can give it a value; otherwise it reads
        /// false.
        /// </summary>
        public virtual bool HasErrors
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get;
        }

        public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.m_ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Combine((Delegate)this.m_ErrorsChanged, (Delegate)value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.m_ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Remove((Delegate)this.m_ErrorsChanged, (Delegate)value);
                GC.KeepAlive(this);
            }
        }

        [SpecialName]
        protected virtual void raise_ErrorsChanged(object sender, DataErrorsChangedEventArgs args)
        {
            EventHandler<DataErrorsChangedEventArgs> eventHandler = this.m_ErrorsChanged;

            if (eventHandler != null)
            {
                eventHandler(sender, args);
            }
        }

        public void RaiseErrorsChanged(string propertyName)
        {
            this.raise_ErrorsChanged((object)this, new DataErrorsChangedEventArgs(propertyName));
        }

        public unsafe IWireframeRectangleManager.IEditableGeometryType* RawNativeModel
        {
            get
            {
                IWireframeRectangleManager.IEditableGeometryType* result = this.m_spNativeModel.GetNativeGeometryType();
                GC.KeepAlive(this);
                return result;
            }
        }

        /// <summary>
        /// Combine appends; for example, EnterKeyCommand set twice to non-null values adds its
        /// setter twice, and on release the first call clears and disposes the command while the
        /// second finds null already stored and does nothing.
        /// </summary>
        protected void RegisterCommandDestroyer(Action<ICommand> setter)
        {
            this.m_CommandDestroyer = (Action<ICommand>)Delegate.Combine((Delegate)this.m_CommandDestroyer, (Delegate)setter);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Same guarded order as the other model view model: release, then the observer handle,
        /// then the model handle.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    this.ReleaseModel();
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
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

        public virtual System.Collections.IEnumerable GetErrors(string propertyName)
        {
            // No errors are recorded on this view model: HasErrors is always false.
            return System.Array.Empty<object>();
        }
    }
	
    /// <summary>
    /// Base for geometry-type value editors: it adds an enter-key command, a notifying Value and
    /// plain status flags.
    /// </summary>
    public abstract class EditableValueViewModel4 : EditableGeometryTypeModelBase, IDisposable
    {
        private ICommand m_EnterKeyCommand;

        private ZENVEVEL.ViewModels.WireframeRectangleManagerViewModel.GeometryType m_Value;

        [DisplayName("EnterKey")]
        public ICommand EnterKeyCommand
        {
            get
            {
                return this.m_EnterKeyCommand;
            }
            // The setter is private, so only this class can set the command; it registers itself
            // for clearing on release, then swaps the command and disposes the old one.
            private set
            {
                if (value != null)
                {
                    // Registration happens on every non-null assignment, before the reference
                    // check, so setting the same command again still adds a destroyer.
                    this.RegisterCommandDestroyer((Action<ICommand>)(newValue => this.EnterKeyCommand = newValue));
                }
                ICommand enterKeyCommand = this.m_EnterKeyCommand;
                if (!ReferenceEquals(enterKeyCommand, value))
                {
                    ICommand iCommand = enterKeyCommand;
                    this.m_EnterKeyCommand = value;
                    // Listeners are told about the new command before the old one is disposed, so
                    // bindings switch away before disposal.
                    this.RaisePropertyChanged("EnterKeyCommand");
                    IDisposable disposable = iCommand as IDisposable;
                    if (disposable != null)
                    {
                        // Only a replaced command that implements IDisposable is disposed; the new
                        // one stays owned here until cleared.
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Raises Value on every assignment, even when the value is unchanged.
        /// </summary>
        public virtual ZENVEVEL.ViewModels.WireframeRectangleManagerViewModel.GeometryType Value
        {
            get
            {
                return this.m_Value;
            }
            set
            {
                this.m_Value = value;
                this.RaisePropertyChanged("Value");
            }
        }
		
        /// <summary>
        /// This and the four flags below are plain auto properties that raise no change
        /// notification.
        /// </summary>
        public bool IsEnabled
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get;
            [param: MarshalAs(UnmanagedType.U1)]
            set;
        }

        public bool IsHardLocked
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get;
            [param: MarshalAs(UnmanagedType.U1)]
            set;
        }

        public bool IsSoftLocked
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get;
            [param: MarshalAs(UnmanagedType.U1)]
            set;
        }

        public bool HasSyntaxError
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get;
            [param: MarshalAs(UnmanagedType.U1)]
            set;
        }

        public bool HasValue
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get;
            [param: MarshalAs(UnmanagedType.U1)]
            set;
        }

        /// <summary>
        /// Both branches only forward the flag to the base; the empty try blocks add nothing.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {

                }
                finally
                {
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
    /// <summary>
    /// Adds a command-driven way to set Value from a string.
    /// </summary>
    public class GeometryValueViewModel : EditableValueViewModel4
    {
        private ICommand m_AssignValueCommand;

        [DisplayName("AssignValue")]
        public ICommand AssignValueCommand
        {
            get
            {
                return this.m_AssignValueCommand;
            }
            // Follows the same register, swap, notify and dispose sequence as EnterKeyCommand.
            private set
            {
                if (value != null)
                {
                    this.RegisterCommandDestroyer((Action<ICommand>)(newValue => this.AssignValueCommand = newValue));
                }
                ICommand asignValueCommand = this.m_AssignValueCommand;
                if (!ReferenceEquals(asignValueCommand, value))
                {
                    ICommand iCommand = asignValueCommand;
                    this.m_AssignValueCommand = value;
                    this.RaisePropertyChanged("AssignValueCommand");
                    IDisposable disposable = iCommand as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        public override ZENVEVEL.ViewModels.WireframeRectangleManagerViewModel.GeometryType Value
        {
            get
            {
                return base.Value;
            }
            set
            {
                base.Value = value;
            }
        }

        /// <summary>
        /// Enum.Parse is case-sensitive and also accepts numbers: "Mesh" gives Mesh (2), "1" gives
        /// Sheet, an unknown name throws ArgumentException and null throws ArgumentNullException;
        /// success raises Value through the setter.
        /// </summary>
        private void OnAssignValueCommand(string value)
        {
            this.Value = (ZENVEVEL.ViewModels.WireframeRectangleManagerViewModel.GeometryType)Enum.Parse(typeof(ZENVEVEL.ViewModels.WireframeRectangleManagerViewModel.GeometryType), value);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Adds no cleanup of its own; both branches forward the flag to the base.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Check if the Dispose method has been explicitly called
            if (disposing) {
                try {
                }
                finally {
                    // Call base class Dispose implementation
                    base.Dispose(true);
                }
            }
            else {
                // Call base class Dispose implementation
                base.Dispose(false);
            }
        }
    }
}
namespace ZENVEVEL.Interop
{
    /// <summary>
    /// View model for the small-arcs dialog; it wraps the native manager's settings in editable
    /// child view models and exposes a manual-selection command.
    /// </summary>
    public class WireframePointSmallArcsManagerViewModel : ManagedViewModelBase
    {
        // Its manager is not the surface edit manager the base holds: the base observes its model.
        public unsafe WireframePointSmallArcsManagerViewModel(IWireframePointSmallArcsManager* manager)
            : base(null, &manager->Model)
        {
            m_pManager = manager;
            // Each child wraps the value returned by the matching manager getter at construction
            // time.
            MaximumRadius = new EditableDoubleViewModel(manager->GetMaximumRadius());
            IncludePartialArcs = new EditableBoolViewModel(manager->GetIncludePartialArcs());
            DeleteArcs = new EditableBoolViewModel(manager->GetDeleteArcs());
            SelectEntitiesBy = new EditableSelectionMethodViewModel(manager->GetSelectEntitiesBy());
            // The command ignores its parameter and reaches the dialog's own manager through
            // m_pManager, not the model the base observes.
            SelectManualCommand = new DelegateCommand<object>(parameter => m_pManager->SelectManual());
        }

        /// <summary>
        /// The dialog's own manager, which its commands reach (the base's is the surface edit one).
        /// </summary>
        private unsafe IWireframePointSmallArcsManager* m_pManager;

        /// <summary>
        /// Set during explicit disposal.
        /// </summary>
        private bool m_IsDisposed;
        private ICommand m_SelectManualCommand;
        private EditableDoubleViewModel m_MaximumRadius;
        private EditableBoolViewModel m_IncludePartialArcs;
        private EditableBoolViewModel m_DeleteArcs;
        private WireframePointSmallArcsManagerViewModel.EditableSelectionMethodViewModel m_SelectEntitiesBy;

        [DisplayName("SelectManual")]
        public ICommand SelectManualCommand
        {
            get
            {
                return this.m_SelectManualCommand;
            }
            // Same register, swap, notify and dispose sequence as the other command setters; the
            // constructor's assignment goes through it.
            private set
            {
                if (value != null)
                {
                    this.RegisterCommandDestroyer((Action<ICommand>)(newValue => this.SelectManualCommand = newValue));
                }
                ICommand selectManualCommand = this.m_SelectManualCommand;
                if (!ReferenceEquals(selectManualCommand, value))
                {
                    ICommand iCommand = selectManualCommand;
                    this.m_SelectManualCommand = value;
                    this.RaisePropertyChanged("SelectManualCommand");
                    IDisposable disposable = iCommand as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// This setter and the two below store plain references without notification and without
        /// disposing the value they replace.
        /// </summary>
        public EditableDoubleViewModel MaximumRadius
        {
            get
            {
                return this.m_MaximumRadius;
            }
            set
            {
                this.m_MaximumRadius = value;
            }
        }

        public EditableBoolViewModel IncludePartialArcs
        {
            get
            {
                return this.m_IncludePartialArcs;
            }
            set
            {
                this.m_IncludePartialArcs = value;
            }
        }

        public EditableBoolViewModel DeleteArcs
        {
            get
            {
                return this.m_DeleteArcs;
            }
            set
            {
                this.m_DeleteArcs = value;
            }
        }

        public WireframePointSmallArcsManagerViewModel.EditableSelectionMethodViewModel SelectEntitiesBy
        {
            get
            {
                return this.m_SelectEntitiesBy;
            }
            // Unlike the command setters, it disposes the replaced value through a direct
            // IDisposable cast, after notifying listeners.
            private set
            {
                if (value != null)
                {
                    // Registered on each non-null assignment, including the one made in the
                    // constructor.
                    this.RegisterPropertyDestroyer((Action<WireframePointSmallArcsManagerViewModel.EditableSelectionMethodViewModel>)(newValue => this.SelectEntitiesBy = newValue));
                }
                WireframePointSmallArcsManagerViewModel.EditableSelectionMethodViewModel selectEntitiesBy = this.m_SelectEntitiesBy;
                if (!object.ReferenceEquals(selectEntitiesBy, value))
                {
                    this.m_SelectEntitiesBy = value;
                    this.RaisePropertyChanged("SelectEntitiesBy");
                    if (selectEntitiesBy != null)
                    {
                        ((IDisposable)selectEntitiesBy).Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // Only these three children are disposed directly here, before the base
                    // disposal in the finally block.
                    MaximumRadius?.Dispose();
                    IncludePartialArcs?.Dispose();
                    DeleteArcs?.Dispose();
                    if (!this.m_IsDisposed)
                    {
                        this.m_IsDisposed = true;
                    }
                }
                finally
                {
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

        /// <summary>
        /// Wraps the native editable enum that the manager returns for entity selection.
        /// </summary>
        public class EditableSelectionMethodViewModel : ManagedObjectBase
        {
            private bool m_IsDisposed;

            /// <summary>
            /// Passes the native enum pointer straight to ManagedObjectBase.
            /// </summary>
            public unsafe EditableSelectionMethodViewModel(IEditableEnum* value)
                : base(value)
            {
            }

            /// <summary>
            /// Marks itself disposed, then forwards to the base in both branches; the finally block
            /// makes sure the base runs on the explicit path.
            /// </summary>
            [HandleProcessCorruptedStateExceptions]
            protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
            {
                if (disposing)
                {
                    try
                    {
                        if (!this.m_IsDisposed)
                        {
                            this.m_IsDisposed = true;
                        }
                    }
                    finally
                    {
                        base.Dispose(true);
                    }
                }
                else
                {
                    base.Dispose(false);
                }
            }
        }

        /// <summary>Specifies the available methods for selecting edges.</summary>
        public enum SelectionMethod
        {
            /// <summary>Edges may be selected manually.</summary>
            Manual = 0,
            /// <summary>All shown edges should be selected automatically.</summary>
            AllShown = 1
        }
    }
}
