/*
 * View models that bind one host-owned text orientation value to data-bound UI.
 * NativeOrientationModelBase keeps the native model pointer in a handle and subscribes an observer
 * whose callback raises PropertyChanged("Value"); Dispose tears both down. OrientationEditorBase
 * adds the command and state properties an editor exposes. OrientationField routes Value straight
 * to the host model and offers a string-taking command that parses an enum name. Each command set
 * to a non-null value registers a setter, and Dispose later calls that setter with null, which
 * clears and disposes the command.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;

using CNCSoftware.MVVM;
using ZENVEVEL.Interop;
using CNCSoftware.MVVM.Commands;

namespace ManagedUI.Interop
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public unsafe partial class NativeOrientationModelBase : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable
    {
        private PropertyChangedEventHandler propertyChanged;
        private EventHandler<DataErrorsChangedEventArgs> errorsChanged;
        /// <summary>
        /// Owns the native model pointer; RawNativeModel reads through it, and ReleaseResources
        /// resets it.
        /// </summary>
        protected readonly TextOrientationHandle m_spNativeModel;
        private readonly TextOrientationObserverHandle m_spModelObserverImpl;
        private bool m_IsDisposed;
        /// <summary>
        /// Multicast chain of command-property setters: each non-null command assignment appends
        /// one, and ReleaseResources invokes the whole chain with null.
        /// </summary>
        private Action<ICommand> m_CommandDestroyer;
        /// <summary>
        /// Each delegate is called through DynamicInvoke with one null argument, so every entry
        /// must take exactly one parameter that accepts null.
        /// </summary>
        private readonly List<Delegate> m_PropertyDestroyers;

        /// <summary>
        /// Holds the host's value for the life of the view model, with an observer of its model
        /// that reports its changes here.
        /// </summary>
        protected NativeOrientationModelBase(IDraftingSmartDimensionsManager.IEditableTextOrientation* value)
        {
            m_PropertyDestroyers = new List<Delegate>();
            m_spNativeModel = new TextOrientationHandle(value);
            // The observer is built from the address of the model inside value, not from the
            // handle, and its callback raises the "Value" notification with this view model as
            // sender.
            m_spModelObserverImpl = new TextOrientationObserverHandle((OpaqueBlock019*)Module1.ObserveModel(&value->Value.Model, () => RaisePropertyChanged("Value")));
        }

        private void ReleaseResources()
        {
            // Setting each command property to null runs its setter, which raises PropertyChanged
            // and disposes the old command if it is IDisposable. With a null value the setter
            // registers nothing new, so the chain does not grow while it runs. Example:
            // EnterKeyCommand set twice to non-null commands leaves two entries; the first clears
            // and disposes the command, and the second finds null already stored and does nothing.
            Action<ICommand> commandDestroyer = m_CommandDestroyer;
            if (commandDestroyer != null)
            {
                commandDestroyer(null);
                // Dropping the chain makes a second ReleaseResources skip the command step.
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
            // Synchronized accessors lock on this instance, so concurrent subscriptions do not
            // lose updates to the delegate field.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { propertyChanged += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { propertyChanged -= value; }
        }

        [SpecialName]
        protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            // Copying the field to a local means a handler removed on another thread between the
            // null check and the call cannot cause a null invocation.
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

        public IDraftingSmartDimensionsManager.IEditableTextOrientation* RawNativeModel
        {
            get { return m_spNativeModel.GetTextNativeModel(); }
        }

        protected void RegisterCommandDestroyer(Action<ICommand> setter)
        {
            // Combined with +=, so setters accumulate in call order and all run together on
            // release.
            m_CommandDestroyer += setter;
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // With disposing false, nothing is released here. The nested finally blocks still
            // dispose the observer and then the model handle if ReleaseResources throws, and a
            // throw from the observer's Dispose still lets the model handle be disposed.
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

    public abstract class OrientationEditorBase : NativeOrientationModelBase, IDisposable
    {
        private ICommand m_EnterKeyCommand;
        private DraftingSmartDimensionsManagerViewModel.TextOrientation m_Value;

        protected unsafe OrientationEditorBase(IDraftingSmartDimensionsManager.IEditableTextOrientation* value)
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
                    // A destroyer is registered on every non-null assignment, before the equality
                    // check, so reassigning the same command still adds one.
                    RegisterCommandDestroyer(command => EnterKeyCommand = command);
                }
                ICommand previous = m_EnterKeyCommand;
                if (previous != value)
                {
                    m_EnterKeyCommand = value;
                    // The notification is raised before the old command is disposed, so bound
                    // controls switch to the new command first.
                    RaisePropertyChanged("EnterKeyCommand");
                    IDisposable disposable = previous as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
            }
        }

        public virtual DraftingSmartDimensionsManagerViewModel.TextOrientation Value
        {
            get { return m_Value; }
            // Plain field storage with no notification; OrientationField overrides it to read and
            // write the host instead.
            set { m_Value = value; }
        }

        /// <summary>
        /// These state flags are auto-properties; setting them raises no PropertyChanged.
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

    public class OrientationField : OrientationEditorBase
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

        public unsafe OrientationField(IDraftingSmartDimensionsManager.IEditableTextOrientation* value)
            : base(value)
        {
            // Assigning through the setter registers the destroyer that clears and disposes this
            // command on Dispose.
            AssignValueCommand = new DelegateCommand<string>(OnAssignValueCommand);
        }

        /// <summary>
        /// Read and set on the host's value.
        /// </summary>
        public override unsafe DraftingSmartDimensionsManagerViewModel.TextOrientation Value { get { return (DraftingSmartDimensionsManagerViewModel.TextOrientation)RawNativeModel->Value.GetValue(); } set { RawNativeModel->Value.SetValue((int)value); } }

        private void OnAssignValueCommand(string value)
        {
            // Enum.Parse is case-sensitive and accepts either a member name or a numeric string. A
            // numeric string such as "3" yields (TextOrientation)3 even if no member has that
            // value, and the setter passes 3 to the host. A null string throws
            // ArgumentNullException and an unknown name throws ArgumentException. The setter
            // raises no event itself; the "Value" notification relies on the observer callback.
            Value = (DraftingSmartDimensionsManagerViewModel.TextOrientation)Enum.Parse(typeof(DraftingSmartDimensionsManagerViewModel.TextOrientation), value);
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            base.Dispose(disposing);
        }
    }
}
