/*
 * Adds editor state on top of NormalTangencyViewModelBase: a NormalTangency value, lock and error
 * flags, standard and recent value collections, commands, and two NormalTangencyValuesObserver
 * handles created by the constructor. Dispose(true) detaches and resets both observers through
 * Module1, then disposes the view-model base, then disposes the recent and standard observers,
 * each step in a finally so later steps run even after a failure. Derived classes supply
 * AddCollectionValue and RemoveCollectionValue, taking a collection and a native value pointer.
 * The debugger shows the current Value in braces.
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

    [global::System.Diagnostics.DebuggerDisplayAttribute("{DebuggerDisplay,nq}")]
    public abstract class NormalTangencyEditorBase : NormalTangencyViewModelBase, IDisposable
    {
        /// <summary>
        /// The standard and recent values start empty, their observers holding none.
        /// </summary>
        protected unsafe NormalTangencyEditorBase(global::ISurfacePowerSurfaceManager.IEditableNormalTangency* value)
            : base(value)
        {
            // Created here and owned for the object's life; ReleaseValueObservers and
            // Dispose(true) are the only code in this class that uses them.
            m_spStandardValuesObserver = new global::NormalTangencyValuesObserver();
            m_spRecentValuesObserver = new global::NormalTangencyValuesObserver();
            // Assigned through the setters, which store the collections without raising
            // PropertyChanged.
            StandardValues = new ObservableCollection<ZENVEVEL.Interop.SurfacePowerSurfaceManagerViewModel.NormalTangency>();
            RecentValues = new ObservableCollection<ZENVEVEL.Interop.SurfacePowerSurfaceManagerViewModel.NormalTangency>();
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool bDisposing)
        {
            // True runs the ordered teardown; false forwards only to the base, where nothing is
            // released, so the observers are untouched on that path.
            if (bDisposing)
            {
                try
                {
                    // Detaching runs before base.Dispose disposes the native model handle and
                    // model observer.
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
                            // Disposed only after ReleaseValueObservers has read each observer's
                            // pointer and reset it; the recent observer goes before the standard
                            // one.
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
                // No resources of this class are released on the false path; the finally only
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

        [Category("EditableValue")]
        [DisplayName("EnterKeyCommand")]
        public ICommand EnterKeyCommand
        {
            // Returns the stored command, which is null after DestroyEnterKeyCommandProperty.
            get { return m_EnterKeyCommand; }
        }

        /// <summary>
        /// Destroys the EnterKeyCommand command property.
        /// </summary>
        private void DestroyEnterKeyCommandProperty()
        {
            // Shared protected flag from NormalTangencyViewModelBase, set by every property
            // destroyer of this object.
            m_InPropertyDestroyer = true;
            var oldCommand = m_EnterKeyCommand;
            m_EnterKeyCommand = null;
            // Notifies before disposing so bindings re-read null instead of holding a disposed
            // command.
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
        /// NormalTangencyEditor overrides this, so reads here, including in DebuggerDisplay, reach
        /// the override's storage in that class.
        /// </summary>
        [Category("EditableValue")]
        public virtual ZENVEVEL.Interop.SurfacePowerSurfaceManagerViewModel.NormalTangency Value
        {
            set;
            get;
        }

        /// <summary>
        /// This and the flags below are auto-properties that raise no PropertyChanged when set; U1
        /// marshals each bool as a single byte.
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
        public ObservableCollection<ZENVEVEL.Interop.SurfacePowerSurfaceManagerViewModel.NormalTangency> StandardValues
        {
            // Stores the reference as given, null included, without notifying listeners.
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
        public ObservableCollection<ZENVEVEL.Interop.SurfacePowerSurfaceManagerViewModel.NormalTangency> RecentValues
        {
            set { m_RecentValues = value; }
            get { return m_RecentValues; }
        }

        /// <summary>
        /// Debugger text: a Value whose ToString gives X yields {X}; the Value read dispatches to
        /// any override.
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
        /// Owned here: detached and reset by ReleaseValueObservers, then disposed in Dispose(true).
        /// </summary>
        private readonly global::NormalTangencyValuesObserver m_spStandardValuesObserver;
        private readonly global::NormalTangencyValuesObserver m_spRecentValuesObserver;

        private ICommand m_EnterKeyCommand;

        private ICommand m_DeleteCommand;

        private ObservableCollection<ZENVEVEL.Interop.SurfacePowerSurfaceManagerViewModel.NormalTangency> m_StandardValues;

        private ObservableCollection<ZENVEVEL.Interop.SurfacePowerSurfaceManagerViewModel.NormalTangency> m_RecentValues;
        /// <summary>
        /// Separate from the private flag of the same name in NormalTangencyViewModelBase and
        /// NormalTangencyEditor; this one records only whether ReleaseValueObservers has completed.
        /// </summary>
        private bool m_IsDisposed = false;

        #endregion [Private Fields]

        /// <summary>
        /// Supplied by derived classes; receives the target collection and a pointer to a native
        /// value.
        /// </summary>
        protected abstract unsafe void AddCollectionValue(System.Collections.ObjectModel.ObservableCollection<ZENVEVEL.Interop.SurfacePowerSurfaceManagerViewModel.NormalTangency> collection, NativeInterop.NativeBlockEmber* spValue);

        protected abstract unsafe void RemoveCollectionValue(System.Collections.ObjectModel.ObservableCollection<ZENVEVEL.Interop.SurfacePowerSurfaceManagerViewModel.NormalTangency> collection, NativeInterop.NativeBlockEmber* spValue);

        #region [Dispose]

        /// <summary>
        /// Guarded so a repeated Dispose(true) neither detaches nor resets the observers a second
        /// time.
        /// </summary>
        private unsafe void ReleaseValueObservers()
        {
            if (m_IsDisposed)
            {
                return;
            }
            // Reads the observer's stored pointer before reset is called, so the detach call gets
            // the pre-reset value.
            global::Module1.DetachNormalTangencyEditorBaseObserver(m_spStandardValuesObserver.op_MemberSelection());

            m_spStandardValuesObserver.reset();

            // If a call for the standard observer throws, this point is not reached and
            // m_IsDisposed stays false, so the next call starts over from the top.
            global::Module1.DetachNormalTangencyEditorBaseObserver(m_spRecentValuesObserver.op_MemberSelection());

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
