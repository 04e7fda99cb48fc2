/*
 * Binds one host-owned text direction value to data-bound UI. SmartDimensionsTextDirectionHandle
 * and DirectionModelObserver wrap native records and choose their release path by whether Dispose
 * or finalization runs. NativeDirectionModelBase holds the model handle and an observer whose
 * callback raises PropertyChanged("Value"). DirectionEditorBase adds editor commands and state
 * flags. DirectionField reads and writes the direction on the host and parses strings into it
 * through AssignValueCommand. Disposing a view model clears its commands first, then resets the
 * model handle and disposes both native handles.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;

using CNCSoftware.MVVM;
using ManagedUI.Interop;
using ZENVEVEL.Interop;
using CNCSoftware.MVVM.Commands;

public sealed unsafe partial class SmartDimensionsTextDirectionHandle : IDisposable
{
    private NativeLayouts.NativeBlob024* pPtr;

    public IDraftingSmartDimensionsManager.IEditableTextDirection* GetNativeDirection()
    {
        // The record's first pointer-sized field holds the interface pointer; it is read on every
        // call, and pPtr must be non-null.
        return *(IDraftingSmartDimensionsManager.IEditableTextDirection**)pPtr;
    }

    [SpecialName]
    public IDraftingSmartDimensionsManager.IEditableTextDirection* op_MemberSelection()
    {
        return *(IDraftingSmartDimensionsManager.IEditableTextDirection**)pPtr;
    }

    public void reset()
    {
        Module1.ResetSmartDimensionsTextDirectionHandle(pPtr);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        // Chooses the release path: an explicit Dispose uses ReleaseOnDispose, and the finalize
        // path uses ReleaseOnFinalize.
        if (disposing)
        {
            ReleaseOnDispose();
        }
        else
        {
            ReleaseOnFinalize();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        // Suppressing finalization after the explicit release stops the runtime from calling a
        // finalizer on this object later.
        GC.SuppressFinalize(this);
    }
}

public sealed unsafe partial class DirectionModelObserver : IDisposable
{
    private NativeLayouts.NativeRecord80* pPtr;

    public void reset(OpaqueBlock018* ptr)
    {
        Module1.ResetDirectionModelObserver(pPtr, ptr);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            ReleaseOnDispose();
        }
        else
        {
            ReleaseOnFinalize();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}

namespace ManagedUI.Interop
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public unsafe partial class NativeDirectionModelBase : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable
    {
        private PropertyChangedEventHandler propertyChanged;
        private EventHandler<DataErrorsChangedEventArgs> errorsChanged;
        /// <summary>
        /// Handle that keeps the native direction model; every RawNativeModel read goes through it.
        /// </summary>
        protected readonly SmartDimensionsTextDirectionHandle m_spNativeModel;
        private readonly DirectionModelObserver m_spModelObserverImpl;
        private bool m_IsDisposed;
        /// <summary>
        /// Accumulates one setter per non-null command assignment; it is invoked once with null
        /// during release and then dropped.
        /// </summary>
        private Action<ICommand> m_CommandDestroyer;
        /// <summary>
        /// Entries are run through DynamicInvoke with a single null argument, so each must be a
        /// one-parameter delegate whose parameter accepts null, or the call throws.
        /// </summary>
        private readonly List<Delegate> m_PropertyDestroyers;

        /// <summary>
        /// Holds the host's value for the life of the view model, with an observer of its model
        /// that reports its changes here.
        /// </summary>
        protected NativeDirectionModelBase(IDraftingSmartDimensionsManager.IEditableTextDirection* value)
        {
            m_PropertyDestroyers = new List<Delegate>();
            m_spNativeModel = new SmartDimensionsTextDirectionHandle(value);
            // The observer watches the model inside value directly and raises "Value" on this
            // instance whenever its callback fires; the destroyer list is created before both
            // handles, and the model handle before the observer.
            m_spModelObserverImpl = new DirectionModelObserver((OpaqueBlock018*)Module1.ObserveModel(&value->Value.Model, () => RaisePropertyChanged("Value")));
        }

        private void ReleaseResources()
        {
            // Calling the chain with null clears every command property through its setter. A null
            // value registers no new destroyer, so the chain stays fixed while it runs, and each
            // old command that is IDisposable is disposed.
            Action<ICommand> commandDestroyer = m_CommandDestroyer;
            if (commandDestroyer != null)
            {
                commandDestroyer(null);
                // Cleared so a repeated call does not run the setters again.
                m_CommandDestroyer = null;
            }
            foreach (Delegate propertyDestroyer in m_PropertyDestroyers)
            {
                propertyDestroyer.DynamicInvoke(new object[] { null });
            }
            m_spNativeModel.reset();
            m_IsDisposed = true;
        }

        public virtual event PropertyChangedEventHandler PropertyChanged
        {
            // Accessors synchronize on the instance, so concurrent += and -= do not overwrite each
            // other.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { propertyChanged += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { propertyChanged -= value; }
        }

        [SpecialName]
        protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            // The local copy keeps the null check and the call on the same delegate, even if a
            // handler unsubscribes meanwhile.
            PropertyChangedEventHandler handler = propertyChanged;
            if (handler != null)
            {
                handler(sender, args);
            }
        }

        public virtual void RaisePropertyChanged(string propertyName)
        {
            raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        public virtual bool HasErrors { [return: MarshalAs(UnmanagedType.U1)] get; }

        public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { errorsChanged += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { errorsChanged -= value; }
        }

        [SpecialName]
        protected virtual void raise_ErrorsChanged(object sender, DataErrorsChangedEventArgs args)
        {
            EventHandler<DataErrorsChangedEventArgs> handler = errorsChanged;
            if (handler != null)
            {
                handler(sender, args);
            }
        }

        public void RaiseErrorsChanged(string propertyName)
        {
            raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
        }

        public IDraftingSmartDimensionsManager.IEditableTextDirection* RawNativeModel
        {
            get { return m_spNativeModel.GetNativeDirection(); }
        }

        protected void RegisterCommandDestroyer(Action<ICommand> setter)
        {
            // Uses +=, so every registered setter stays in the chain until release.
            m_CommandDestroyer += setter;
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Only the explicit path releases; on the finalize path this override does nothing.
            // Even if ReleaseResources throws, the finally blocks dispose the observer and then
            // the model handle, in that order.
            if (disposing)
            {
                try
                {
                    ReleaseResources();
                }
                finally
                {
                    try
                    {
                        ((IDisposable)m_spModelObserverImpl).Dispose();
                    }
                    finally
                    {
                        ((IDisposable)m_spNativeModel).Dispose();
                    }
                }
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        public virtual System.Collections.IEnumerable GetErrors(string propertyName)
        {
            // No errors are recorded on this view model: HasErrors is always false.
            return System.Array.Empty<object>();
        }
    }

    public abstract class DirectionEditorBase : NativeDirectionModelBase, IDisposable
    {
        private ICommand m_EnterKeyCommand;
        private DraftingSmartDimensionsManagerViewModel.TextDirection m_Value;

        protected unsafe DirectionEditorBase(IDraftingSmartDimensionsManager.IEditableTextDirection* value)
            : base(value)
        {
        }

        [DisplayName("EnterKey")]
        public ICommand EnterKeyCommand
        {
            get { return m_EnterKeyCommand; }
            private set
            {
                if (value != null)
                {
                    // Registration happens before the change check, so each non-null assignment
                    // adds a destroyer, even one that repeats the current command. The extra
                    // entries do no harm: once the first one sets null, the rest hit the
                    // equal-value branch and do nothing.
                    RegisterCommandDestroyer(command => EnterKeyCommand = command);
                }
                ICommand previous = m_EnterKeyCommand;
                if (previous != value)
                {
                    m_EnterKeyCommand = value;
                    // Listeners see the new command before the old one is disposed.
                    RaisePropertyChanged("EnterKeyCommand");
                    IDisposable disposable = previous as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
            }
        }

        public virtual DraftingSmartDimensionsManagerViewModel.TextDirection Value
        {
            get { return m_Value; }
            // Stores the value locally without notifying; DirectionField overrides it to go to the
            // host.
            set { m_Value = value; }
        }

        /// <summary>
        /// The state flags are plain auto-properties with no change notification.
        /// </summary>
        public bool IsEnabled { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }

        public bool IsHardLocked { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }

        public bool IsSoftLocked { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }

        public bool HasSyntaxError { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }

        public bool HasValue { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            base.Dispose(disposing);
        }
    }

    public class DirectionField : DirectionEditorBase
    {
        private ICommand m_AssignValueCommand;

        [DisplayName("AssignValue")]
        public ICommand AssignValueCommand
        {
            get { return m_AssignValueCommand; }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(command => AssignValueCommand = command);
                }
                ICommand previous = m_AssignValueCommand;
                if (previous != value)
                {
                    m_AssignValueCommand = value;
                    RaisePropertyChanged("AssignValueCommand");
                    IDisposable disposable = previous as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
            }
        }

        public unsafe DirectionField(IDraftingSmartDimensionsManager.IEditableTextDirection* value)
            : base(value)
        {
            // Set through the property so the destroyer is registered and release later disposes
            // the command.
            AssignValueCommand = new DelegateCommand<string>(OnAssignValueCommand);
        }

        /// <summary>
        /// Read and set on the host's value.
        /// </summary>
        public override unsafe DraftingSmartDimensionsManagerViewModel.TextDirection Value { get { return (DraftingSmartDimensionsManagerViewModel.TextDirection)RawNativeModel->Value.GetValue(); } set { RawNativeModel->Value.SetValue((int)value); } }

        private void OnAssignValueCommand(string value)
        {
            // Enum.Parse is case-sensitive and takes a member name or a number. "2" becomes
            // (TextDirection)2 and reaches the host as SetValue(2) whether or not a member has
            // that value. A null string throws ArgumentNullException, and an unrecognized name
            // throws ArgumentException out of the command. The setter raises nothing itself; any
            // "Value" notification comes through the observer.
            Value = (DraftingSmartDimensionsManagerViewModel.TextDirection)Enum.Parse(typeof(DraftingSmartDimensionsManagerViewModel.TextDirection), value);
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            base.Dispose(disposing);
        }
    }
}
