/*
 * Wraps a native editable arrow direction for data binding. ArrowModelObserver holds the record
 * built from Module1.ObserveModel, ArrowNativeModel holds the model pointer, and
 * ArrowViewModelBase ties them to property-change events and to teardown. ArrowDirectionEditor
 * reads and writes the direction as an int through RawNativeModel, and its AssignValue command
 * parses a member name into ArrowDirection. Command setters record a destroyer for each non-null
 * command. Dispose runs those destroyers with null, resets the native model, then disposes the
 * observer before the model wrapper. Change notification for Value comes from the observer
 * callback, not from either Value setter.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Input;
using ManagedUI.Interop;
using ArrowDirection = ZENVEVEL.Interop.DraftingSmartDimensionsManagerViewModel.ArrowDirection;

public sealed partial class ArrowModelObserver : IDisposable
{
    private unsafe NativeLayouts.NativeRecord74* pPtr;

    public unsafe void reset(ManagedUI.Interop.OpaqueBlock012* ptr)
    {
        // Hands the held record and the given block together to Module1.ResetArrowObserver.
        Module1.ResetArrowObserver(pPtr, ptr);
    }

    /// <summary>
    /// Managed disposal passes true and takes the DestroyNative branch; FinalizeNative is reached
    /// only through a false flag.
    /// </summary>
    protected void Dispose(bool disposing)
    {
        if (disposing)
        {
            DestroyNative();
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
    }
}

namespace ManagedUI.Interop
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class ArrowViewModelBase : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable
    {
        /// <summary>
        /// RawNativeModel reads the pointer through get(); teardown resets this wrapper and
        /// disposes it after the observer.
        /// </summary>
        protected readonly ArrowNativeModel m_spNativeModel;
        private readonly ArrowModelObserver m_spModelObserverImpl;
        private bool m_IsDisposed;
        /// <summary>
        /// Invocation list of command setters that teardown calls once with null.
        /// </summary>
        private Action<ICommand> m_CommandDestroyer;
        /// <summary>
        /// Each delegate here is invoked through DynamicInvoke with one null argument, so it must
        /// accept exactly one parameter.
        /// </summary>
        private readonly List<Delegate> m_PropertyDestroyers;

        /// <summary>
        /// Holds the host's value for the life of the view model, with an observer of its model
        /// that reports its changes here.
        /// </summary>
        protected unsafe ArrowViewModelBase(IDraftingSmartDimensionsManager.IEditableArrowDirection* value)
        {
            m_PropertyDestroyers = new List<Delegate>();
            m_spNativeModel = new ArrowNativeModel(value);
            // The callback raises PropertyChanged for "Value", so a change seen on
            // value->Value.Model reaches bindings without the Value setter raising anything.
            m_spModelObserverImpl = new ArrowModelObserver((OpaqueBlock012*)Module1.ObserveModel(&value->Value.Model, () => RaisePropertyChanged("Value")));
        }

        private void DestroyManagedState()
        {
            // Setting each command property to null raises PropertyChanged and disposes an
            // IDisposable command, and because null registers no new destroyer, the invocation
            // list stays fixed while it runs.
            Action<ICommand> commandDestroyer = m_CommandDestroyer;
            if (commandDestroyer != null)
            {
                commandDestroyer(null);
                m_CommandDestroyer = null;
            }
            foreach (Delegate propertyDestroyer in m_PropertyDestroyers)
            {
                propertyDestroyer.DynamicInvoke(new object[] { null });
            }
            // Comes after commands and properties are cleared; the observer and the model wrapper
            // are disposed afterwards by Dispose.
            m_spNativeModel.reset();
            m_IsDisposed = true;
        }

        public virtual event PropertyChangedEventHandler PropertyChanged;

        protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // A local copy keeps the null check and the call on the same handler list.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(sender, e);
            }
        }

        public virtual void RaisePropertyChanged(string propertyName)
        {
            raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        public virtual bool HasErrors
        {
            get;
        }

        public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;

        protected virtual void raise_ErrorsChanged(object sender, DataErrorsChangedEventArgs e)
        {
            EventHandler<DataErrorsChangedEventArgs> handler = ErrorsChanged;
            if (handler != null)
            {
                handler(sender, e);
            }
        }

        public void RaiseErrorsChanged(string propertyName)
        {
            raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
        }

        public unsafe IDraftingSmartDimensionsManager.IEditableArrowDirection* RawNativeModel
        {
            get
            {
                // Fetched on every access rather than cached, so callers always go through the
                // wrapper's current pointer.
                return m_spNativeModel.get();
            }
        }

        protected void RegisterCommandDestroyer(Action<ICommand> setter)
        {
            // Appends to the invocation list; the first call, with a null list, yields the setter
            // alone.
            m_CommandDestroyer = (Action<ICommand>)Delegate.Combine(m_CommandDestroyer, setter);
        }

        /// <summary>
        /// Only explicit disposal does any work; the finally blocks keep the observer and model
        /// wrapper disposal running, in that order, even when clearing managed state throws.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    DestroyManagedState();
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

        public class ArrowDirectionEditor : ArrowDirectionEditorBase
        {
            private System.Windows.Input.ICommand _AssignValueCommand;

            protected override void Dispose(bool disposing)
            {
                try
                {
                }
                finally
                {
                    base.Dispose(disposing);
                }
            }

            public unsafe ArrowDirectionEditor(IDraftingSmartDimensionsManager.IEditableArrowDirection* value)
                : base(value)
            {
                // The private setter registers a destroyer for this command, so teardown later
                // nulls and disposes it.
                this.AssignValueCommand = new CNCSoftware.MVVM.Commands.DelegateCommand<string>(this.OnAssignValueCommand);
            }

            /// <summary>
            /// Read and set on the host's value.
            /// </summary>
            public override unsafe ArrowDirection Value
            {
                get
                {
                    // The stored int is cast to ArrowDirection with no check that it names a
                    // defined member.
                    return (ArrowDirection)this.RawNativeModel->Value.GetValue();
                }
                set
                {
                    // Writes the enum's number to the host; any notification comes back through
                    // the observer callback.
                    this.RawNativeModel->Value.SetValue((int)value);
                }
            }

            private void OnAssignValueCommand(string value)
            {
                // Case-sensitive parse: "Inside" gives ArrowDirection.Inside, a numeric string
                // such as "2" gives that number cast to the enum, and an unknown name throws
                // ArgumentException.
                Value = (ArrowDirection)Enum.Parse((ArrowDirection.Inside).GetType(), value);
            }
            [System.ComponentModel.DisplayName("AssignValue")]
            public System.Windows.Input.ICommand AssignValueCommand
            {
                get
                {

                    return this._AssignValueCommand;
                }
                private set
                {
                    // A null value registers nothing, so teardown adds no destroyers; every
                    // non-null assignment adds one more.
                    if ((value != null))
                    {
                        this.RegisterCommandDestroyer(new System.Action<System.Windows.Input.ICommand>(command => this.AssignValueCommand = command));
                    }
                    // Compared by reference, so re-assigning the same command is a no-op.
                    if ((this._AssignValueCommand != value))
                    {
                        System.Windows.Input.ICommand oldValue = this._AssignValueCommand;
                        this._AssignValueCommand = value;
                        this.RaisePropertyChanged("AssignValueCommand");
                        // Disposal of the replaced command follows the notification, so listeners
                        // switch before it goes away.
                        System.IDisposable temp_oldValue = (oldValue as System.IDisposable);
                        if ((temp_oldValue != null))
                        {
                            temp_oldValue.Dispose();
                        }
                    }
                }
            }

        }


        public abstract class ArrowDirectionEditorBase : ArrowViewModelBase, System.IDisposable
        {
            private System.Windows.Input.ICommand _EnterKeyCommand;

            protected unsafe ArrowDirectionEditorBase(IDraftingSmartDimensionsManager.IEditableArrowDirection* value)
                : base(value)
            {
            }

            protected override void Dispose(bool disposing)
            {
                try
                {
                }
                finally
                {
                    base.Dispose(disposing);
                }
            }

            [System.ComponentModel.DisplayName("EnterKey")]
            public System.Windows.Input.ICommand EnterKeyCommand
            {
                get
                {

                    return this._EnterKeyCommand;
                }
                private set
                {
                    if ((value != null))
                    {
                        // Registers a destroyer for this command too, so teardown nulls it
                        // alongside AssignValueCommand.
                        this.RegisterCommandDestroyer(new System.Action<System.Windows.Input.ICommand>(command => this.EnterKeyCommand = command));
                    }
                    if ((this._EnterKeyCommand != value))
                    {
                        System.Windows.Input.ICommand oldValue = this._EnterKeyCommand;
                        this._EnterKeyCommand = value;
                        this.RaisePropertyChanged("EnterKeyCommand");
                        System.IDisposable temp_oldValue = (oldValue as System.IDisposable);
                        if ((temp_oldValue != null))
                        {
                            temp_oldValue.Dispose();
                        }
                    }
                }
            }


            private ArrowDirection _Value;
            public virtual ArrowDirection Value
            {
                get
                {

                    return this._Value;
                }
                set
                {
                    // Plain storage with no change notification; the derived editor overrides this
                    // to read and set the host's value.
                    this._Value = value;
                }
            }

            /// <summary>
            /// Auto-properties with no change notification; binding to them sees only their initial
            /// values unless something raises PropertyChanged for them.
            /// </summary>
            public bool IsEnabled
            {
                get;
                set;
            }

            public bool IsHardLocked
            {
                get;
                set;
            }

            public bool IsSoftLocked
            {
                get;
                set;
            }

            public bool HasSyntaxError
            {
                get;
                set;
            }

            public bool HasValue
            {
                get;
                set;
            }

        }

}
