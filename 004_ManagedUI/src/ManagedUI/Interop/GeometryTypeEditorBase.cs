/*
 * Adds editor state on top of GeometryTypeViewModelBase: a value, lock and error flags, standard
 * and recent value collections, commands, and two GeometryTypeValuesObserver handles. Disposing
 * with true first detaches and resets both observers through Module1, then disposes the view-model
 * base, then disposes the recent and standard observers themselves, each step in a finally so
 * later steps still run if an earlier one throws. Derived classes supply AddCollectionValue and
 * RemoveCollectionValue, which receive a collection and a native value pointer. The debugger shows
 * the current Value in braces.
 */
namespace ManagedUI.Interop
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics;

    using System.Collections.ObjectModel;
    using System.Runtime.ExceptionServices;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Windows;
    using System.Windows.Input;

    /// <summary>
    /// nq makes the debugger show the DebuggerDisplay string without surrounding quotes.
    /// </summary>
    [global::System.Diagnostics.DebuggerDisplayAttribute("{DebuggerDisplay,nq}")]
    public abstract class GeometryTypeEditorBase : GeometryTypeViewModelBase, IDisposable
    {
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool bDisposing)
        {
            // True runs the full ordered teardown; false forwards only to the base, whose
            // Dispose(false) does nothing, so the observers are left alone on that path.
            if (bDisposing)
            {
                try
                {
                    // Detaching comes first, before base.Dispose disposes the model observer and
                    // the native model handle.
                    ReleaseValueObservers();
                }
                finally
                {
                    try
                    {
                        base.Dispose(true);
                    }
                    finally
                    {
                        try
                        {
                            // The observers are disposed only after ReleaseValueObservers has used
                            // them, since it reads each one's stored pointer and then resets it.
                            m_spRecentValuesObserver.Dispose();
                        }
                        finally
                        {
                            try
                            {
                                m_spStandardValuesObserver.Dispose();
                            }
                            finally
                            {
                            }
                        }
                    }
                }
            }
            else
            {
                // This class releases nothing of its own on the false path; the finally just
                // forwards to the base.
                try
                {
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }

        #region [Commands]

        /// <summary>
        /// Returns the stored command; after DestroyEnterKeyCommandProperty it returns null.
        /// </summary>
        [Category("EditableValue")]
        [DisplayName("EnterKeyCommand")]
        public ICommand EnterKeyCommand
        {
            get { return m_EnterKeyCommand; }
        }

        /// <summary>
        /// Destroys the EnterKeyCommand command property.
        /// </summary>
        private void DestroyEnterKeyCommandProperty()
        {
            // The flag lives in GeometryTypeViewModelBase and is shared by every destroyer of this
            // object.
            m_InPropertyDestroyer = true;
            var oldCommand = m_EnterKeyCommand;
            m_EnterKeyCommand = null;
            // Listeners are told before the old command is disposed, so a binding that re-reads
            // the property gets null rather than a disposed command.
            RaisePropertyChanged("EnterKeyCommand");

            IDisposable disposable = oldCommand as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
        }

        #endregion [Commands]

        #region [Properties]

        [Category("EditableValue")]
        [DisplayName("DeleteCommand")]
        public ICommand DeleteCommand
        {
            get { return m_DeleteCommand; }
        }

        /// <summary>
        /// Virtual so a derived editor can replace the storage; DebuggerDisplay reads it through
        /// virtual dispatch.
        /// </summary>
        [Category("EditableValue")]
        public virtual ZENVEVEL.ViewModels.SurfacePowerSurfaceManagerViewModel.GeometryType Value
        {
            set;
            get;
        }

        /// <summary>
        /// This and the flags below are auto-properties, so setting them raises no PropertyChanged;
        /// U1 marshals each bool as a single byte.
        /// </summary>
        [Category("EditableValue")]
        public bool IsEnabled
        {
            [param: MarshalAs(UnmanagedType.U1)]
            set;
            [return: MarshalAs(UnmanagedType.U1)]
            get;
        }

        [Category("EditableValue")]
        public bool IsReadOnly
        {
            [param: MarshalAs(UnmanagedType.U1)]
            set;
            [return: MarshalAs(UnmanagedType.U1)]
            get;
        }

        [Category("EditableValue")]
        public bool IsHardLocked
        {
            [param: MarshalAs(UnmanagedType.U1)]
            set;
            [return: MarshalAs(UnmanagedType.U1)]
            get;
        }

        [Category("EditableValue")]
        public bool IsSoftLocked
        {
            [param: MarshalAs(UnmanagedType.U1)]
            set;
            [return: MarshalAs(UnmanagedType.U1)]
            get;
        }

        [Category("EditableValue")]
        public bool HasSyntaxError
        {
            [param: MarshalAs(UnmanagedType.U1)]
            set;
            [return: MarshalAs(UnmanagedType.U1)]
            get;
        }

        [Category("EditableValue")]
        public bool HasValue
        {
            [param: MarshalAs(UnmanagedType.U1)]
            set;
            [return: MarshalAs(UnmanagedType.U1)]
            get;
        }

        [Category("EditableValue")]
        public ObservableCollection<ZENVEVEL.ViewModels.SurfacePowerSurfaceManagerViewModel.GeometryType> StandardValues
        {
            // Stores the reference as given, null included, and raises no PropertyChanged.
            set { m_StandardValues = value; }
            get { return m_StandardValues; }
        }

        [Category("EditableValue")]
        public bool UseRecentValues
        {
            [param: MarshalAs(UnmanagedType.U1)]
            set;
            [return: MarshalAs(UnmanagedType.U1)]
            get;
        }

        [Category("EditableValue")]
        public bool CanRemoveRecentValues
        {
            [param: MarshalAs(UnmanagedType.U1)]
            set;
            [return: MarshalAs(UnmanagedType.U1)]
            get;
        }

        [Category("EditableValue")]
        public ObservableCollection<ZENVEVEL.ViewModels.SurfacePowerSurfaceManagerViewModel.GeometryType> RecentValues
        {
            set { m_RecentValues = value; }
            get { return m_RecentValues; }
        }

        /// <summary>
        /// Builds the text the debugger shows: a Value whose ToString gives X yields {X}.
        /// </summary>
        protected virtual string DebuggerDisplay
        {
            get
            {
                string value;

                var closingBrace = "}";

                value = Value.ToString();

                var text = "{" + value + closingBrace;
                GC.KeepAlive(this);
                return text;
            }
        }

        #endregion [Properties]

        #region [Private Fields]

        /// <summary>
        /// Both observers are owned by this object: ReleaseValueObservers detaches and resets them,
        /// then Dispose(true) disposes them.
        /// </summary>
        private readonly global::GeometryTypeValuesObserver m_spStandardValuesObserver;
        private readonly global::GeometryTypeValuesObserver m_spRecentValuesObserver;

        private ICommand m_EnterKeyCommand;

        private ICommand m_DeleteCommand;

        private ObservableCollection<ZENVEVEL.ViewModels.SurfacePowerSurfaceManagerViewModel.GeometryType> m_StandardValues;

        private ObservableCollection<ZENVEVEL.ViewModels.SurfacePowerSurfaceManagerViewModel.GeometryType> m_RecentValues;
        /// <summary>
        /// Private to this class and separate from the base class's own m_IsDisposed; it records
        /// only whether ReleaseValueObservers has completed.
        /// </summary>
        private bool m_IsDisposed = false;

        #endregion [Private Fields]

        /// <summary>
        /// Supplied by derived classes; receives the target collection and a pointer to a native
        /// value.
        /// </summary>
        protected abstract unsafe void AddCollectionValue(System.Collections.ObjectModel.ObservableCollection<ZENVEVEL.ViewModels.SurfacePowerSurfaceManagerViewModel.GeometryType> collection, NativeInterop.NativeBlockDelta* spValue);

        protected abstract unsafe void RemoveCollectionValue(System.Collections.ObjectModel.ObservableCollection<ZENVEVEL.ViewModels.SurfacePowerSurfaceManagerViewModel.GeometryType> collection, NativeInterop.NativeBlockDelta* spValue);

        #region [Dispose]

        /// <summary>
        /// Runs once: a second call returns at the guard, so a repeated Dispose(true) does not
        /// detach or reset the observers again.
        /// </summary>
        private unsafe void ReleaseValueObservers()
        {
            if (m_IsDisposed)
            {
                return;
            }
            // The pointer is read from the observer before reset is called on it, so
            // Module1.DetachObserver receives the value held before the reset.
            global::Module1.DetachObserver(m_spStandardValuesObserver.op_MemberSelection());

            m_spStandardValuesObserver.reset();

            // Same detach-then-reset sequence for the recent-values observer; if a call for the
            // standard observer throws, this point is not reached and m_IsDisposed stays false, so
            // a later call starts over from the beginning.
            global::Module1.DetachObserver(m_spRecentValuesObserver.op_MemberSelection());

            m_spRecentValuesObserver.reset();

            if (!m_IsDisposed)
            {

                // Note disposing has been done.
                m_IsDisposed = true;
            }
        }

        #endregion [Dispose]
    }
}
