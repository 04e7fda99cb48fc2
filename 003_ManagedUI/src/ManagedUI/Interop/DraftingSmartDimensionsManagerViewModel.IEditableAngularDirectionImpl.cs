/*
 * Wraps a native editable angular direction for data binding. AngularModelHandle holds the model
 * pointer, AngularModelObserver holds the record built from Module1.ObserveModel, and
 * AngularViewModelBase ties both to property-change events and to teardown. AngularDirectionEditor
 * reads and writes the direction as an int through RawNativeModel, and its AssignValue command
 * parses a member name into AngularDirection. Each non-null command assigned through a setter
 * registers a destroyer. Dispose runs those destroyers with null, resets the handle, then disposes
 * the observer before the handle. The handle and observer are created only in the constructor,
 * since both fields are readonly.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Input;
using ManagedUI.Interop;
using AngularDirection = ZENVEVEL.Interop.DraftingSmartDimensionsManagerViewModel.AngularDirection;

public sealed partial class AngularModelHandle : IDisposable
{
    /// <summary>
    /// Points at a native block whose first field is the model pointer; both accessors read that
    /// field afresh on each call.
    /// </summary>
    private unsafe NativeLayouts.NativeBlob016* pPtr;

    public unsafe IDraftingSmartDimensionsManager.IEditableAngularDirection* GetNativeModel()
    {
        return *(IDraftingSmartDimensionsManager.IEditableAngularDirection**)pPtr;
    }

    /// <summary>
    /// Same read as GetNativeModel, so the two always return the same pointer.
    /// </summary>
    public unsafe IDraftingSmartDimensionsManager.IEditableAngularDirection* op_MemberSelection()
    {
        return *(IDraftingSmartDimensionsManager.IEditableAngularDirection**)pPtr;
    }

    public unsafe void reset()
    {
        // Called by the view model's teardown before the handle itself is disposed.
        Module1.ResetAngularModel(pPtr);
    }

    /// <summary>
    /// Dispose() passes true, so managed disposal takes the DestroyNative branch; FinalizeNative
    /// runs only when a caller passes false.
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

public sealed partial class AngularModelObserver : IDisposable
{
    private unsafe NativeLayouts.NativeRecord72* pPtr;

    public unsafe void reset(ManagedUI.Interop.OpaqueBlock010* ptr)
    {
        // Passes both the held record and the given block to Module1.ResetAngularObserver.
        Module1.ResetAngularObserver(pPtr, ptr);
    }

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
    public partial class AngularViewModelBase : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable
    {
        /// <summary>
        /// RawNativeModel reads through this handle; teardown resets it and then disposes it last.
        /// </summary>
        protected readonly AngularModelHandle m_spNativeModel;
        private readonly AngularModelObserver m_spModelObserverImpl;
        private bool m_IsDisposed;
        /// <summary>
        /// Multicast list of command setters; one invocation with null clears every registered
        /// command property in registration order.
        /// </summary>
        private Action<ICommand> m_CommandDestroyer;
        /// <summary>
        /// Called with a single null argument during teardown, so each delegate must take exactly
        /// one parameter or DynamicInvoke throws.
        /// </summary>
        private readonly List<Delegate> m_PropertyDestroyers;

        /// <summary>
        /// Holds the host's value for the life of the view model, with an observer of its model
        /// that reports its changes here.
        /// </summary>
        protected unsafe AngularViewModelBase(IDraftingSmartDimensionsManager.IEditableAngularDirection* value)
        {
            m_PropertyDestroyers = new List<Delegate>();
            m_spNativeModel = new AngularModelHandle(value);
            // The observer watches value->Value.Model and its callback raises PropertyChanged for
            // "Value", which is how bindings hear of changes, since the derived Value setter
            // raises nothing itself.
            m_spModelObserverImpl = new AngularModelObserver((OpaqueBlock010*)Module1.ObserveModel(&value->Value.Model, () => RaisePropertyChanged("Value")));
        }

        private void DestroyManagedState()
        {
            // Each registered lambda sets its command property to null, which raises
            // PropertyChanged and disposes an IDisposable command; a null assignment registers
            // nothing, so the list cannot grow while it runs.
            Action<ICommand> commandDestroyer = m_CommandDestroyer;
            if (commandDestroyer != null)
            {
                commandDestroyer(null);
                // Dropping the list means a later teardown finds no setters to invoke.
                m_CommandDestroyer = null;
            }
            foreach (Delegate propertyDestroyer in m_PropertyDestroyers)
            {
                propertyDestroyer.DynamicInvoke(new object[] { null });
            }
            // Runs only after commands and properties are cleared; Dispose then disposes the
            // observer and the handle.
            m_spNativeModel.reset();
            m_IsDisposed = true;
        }

        public virtual event PropertyChangedEventHandler PropertyChanged;

        protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Copying the handler first keeps a subscriber removed between the check and the call
            // from causing a null invocation.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(sender, e);
            }
        }

        /// <summary>
        /// The observer callback and every command setter come through here with the property name
        /// as a literal.
        /// </summary>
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

        /// <summary>
        /// Reads through the handle on each access, so derived Value accessors see whatever pointer
        /// the handle holds at that moment.
        /// </summary>
        public unsafe IDraftingSmartDimensionsManager.IEditableAngularDirection* RawNativeModel
        {
            get
            {
                return m_spNativeModel.GetNativeModel();
            }
        }

        protected void RegisterCommandDestroyer(Action<ICommand> setter)
        {
            // Combine with a null first operand yields the setter itself; later calls append, so
            // setters run in the order they were registered.
            m_CommandDestroyer = (Action<ICommand>)Delegate.Combine(m_CommandDestroyer, setter);
        }

        /// <summary>
        /// With disposing false nothing is released. The nested finally blocks still dispose the
        /// observer, then the handle, even if clearing managed state throws.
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
                        m_spModelObserverImpl.Dispose();
                    }
                    finally
                    {
                        m_spNativeModel.Dispose();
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

        public class AngularDirectionEditor : AngularDirectionEditorBase
        {
            private System.Windows.Input.ICommand _AssignValueCommand;

            /// <summary>
            /// The empty try leaves only the base call, which performs the whole teardown.
            /// </summary>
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

            public unsafe AngularDirectionEditor(IDraftingSmartDimensionsManager.IEditableAngularDirection* value)
                : base(value)
            {
                // Assigning through the private setter registers a destroyer, so teardown sets
                // this command back to null and disposes it if it is IDisposable.
                this.AssignValueCommand = new CNCSoftware.MVVM.Commands.DelegateCommand<string>(this.OnAssignValueCommand);
            }

            /// <summary>
            /// Read and set on the host's value.
            /// </summary>
            public override unsafe AngularDirection Value
            {
                get
                {
                    // The host stores the direction as an int; the cast maps that number straight
                    // onto AngularDirection without checking that it is defined.
                    return (AngularDirection)this.RawNativeModel->Value.GetValue();
                }
                set
                {
                    // No PropertyChanged is raised here; the observer callback from the base
                    // constructor carries the notification.
                    this.RawNativeModel->Value.SetValue((int)value);
                }
            }

            private void OnAssignValueCommand(string value)
            {
                // Enum.Parse is case-sensitive and takes a member name or a number: "Sweep1" gives
                // AngularDirection.Sweep1, an unknown name throws ArgumentException, and null
                // throws ArgumentNullException.
                Value = (AngularDirection)Enum.Parse((AngularDirection.Sweep1).GetType(), value);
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
                    // Only non-null values register, so teardown's null assignments add nothing;
                    // assigning two commands registers two destroyers, and the second finds the
                    // property already null and does nothing.
                    if ((value != null))
                    {
                        this.RegisterCommandDestroyer(new System.Action<System.Windows.Input.ICommand>(command => this.AssignValueCommand = command));
                    }
                    // Reference comparison: assigning the same command again raises nothing and
                    // disposes nothing.
                    if ((this._AssignValueCommand != value))
                    {
                        System.Windows.Input.ICommand oldValue = this._AssignValueCommand;
                        this._AssignValueCommand = value;
                        this.RaisePropertyChanged("AssignValueCommand");
                        // The old command is disposed only after listeners have been told about
                        // the new one.
                        System.IDisposable temp_oldValue = (oldValue as System.IDisposable);
                        if ((temp_oldValue != null))
                        {
                            temp_oldValue.Dispose();
                        }
                    }
                }
            }

        }


        public abstract class AngularDirectionEditorBase : AngularViewModelBase, System.IDisposable
        {
            private System.Windows.Input.ICommand _EnterKeyCommand;

            protected unsafe AngularDirectionEditorBase(IDraftingSmartDimensionsManager.IEditableAngularDirection* value)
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
                        // Same registration rule as AssignValueCommand: one destroyer for each
                        // non-null command assigned.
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


            /// <summary>
            /// Plain field storage with no notification; AngularDirectionEditor overrides Value to
            /// go to the host, so this field is bypassed there.
            /// </summary>
            private AngularDirection _Value;
            public virtual AngularDirection Value
            {
                get
                {

                    return this._Value;
                }
                set
                {
                    this._Value = value;
                }
            }

            /// <summary>
            /// These flags are plain auto-properties, and setting them raises no PropertyChanged.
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
