/*
 * Defines an abstract editable value view model for a note type. It holds the current value, a set
 * of standard values and a set of recent values, plus flags and commands for an editor. Each of
 * the two collections has its own NoteTypeValuesObserverHandle. Teardown first detaches both
 * observers from the native side with Module1.RemoveObserver and resets them. It then lets the
 * base class release its own observer and model, and finally disposes the recent-values observer
 * and the standard-values observer. Derived classes supply AddCollectionValue and
 * RemoveCollectionValue, which apply a native value to a given collection.
 */
namespace ManagedUI.Interop
{
    using System;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using System.Windows.Input;

    /// <summary>
    /// The debugger shows the DebuggerDisplay property text; nq drops the surrounding quotes.
    /// </summary>
    [DebuggerDisplay("{DebuggerDisplay,nq}")]
    public abstract class EditableNoteValueBase : EditableNoteTypeModelBase, IDisposable
    {
        #region My Fields
        #endregion My Fields

        #region My Methods
        /// <summary>
        /// Backing field for Value; assignments to it raise no notification.
        /// </summary>
        private ZENVEVEL.Interop.DraftingNoteManagerViewModel.NoteType _NoteType;
        private ObservableCollection<ZENVEVEL.Interop.DraftingNoteManagerViewModel.NoteType> m_StandardValues = null;
        private ObservableCollection<ZENVEVEL.Interop.DraftingNoteManagerViewModel.NoteType> m_RecentValues = null;
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposeManagedResources)
        {
            // The base teardown runs inside the first finally block, so it happens even if
            // detaching the observers throws. The two observer handles are disposed only after the
            // base has finished.
            if (disposeManagedResources)
            {
                try
                {
                    DisposeManagedResources();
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
                // With false, only the base class is called; neither observer handle is touched.
                base.Dispose(false);
            }
        }

        unsafe private void DisposeManagedResources()
        {
            // A second Dispose(true) returns here, so RemoveObserver is not called twice for the
            // same observers.
            if (m_IsDisposed)
            {
                return;
            }
            // RemoveObserver is given the observer pointer before reset, so it receives the value
            // the record held before the reset.
            Module1.RemoveObserver(m_spStandardValuesObserver.op_MemberSelection());
            m_spStandardValuesObserver.reset();

            Module1.RemoveObserver(m_spRecentValuesObserver.op_MemberSelection());
            m_spRecentValuesObserver.reset();

            if (!m_IsDisposed)
            {
                // From here on, later calls return at the top of the method.
                m_IsDisposed = true;
            }
        }

        /// <summary>
        /// Declared for derived classes to put a native value into the given collection; this class
        /// does not call it.
        /// </summary>
        unsafe protected abstract void AddCollectionValue(ObservableCollection<ZENVEVEL.Interop.DraftingNoteManagerViewModel.NoteType> collection, NativeInterop.OpaqueBlock91* spValue);

        /// <summary>
        /// Declared for derived classes to take a native value out of the given collection; this
        /// class does not call it.
        /// </summary>
        unsafe protected abstract void RemoveCollectionValue(ObservableCollection<ZENVEVEL.Interop.DraftingNoteManagerViewModel.NoteType> collection, NativeInterop.OpaqueBlock91* spValue);
        #endregion My Methods

        #region ViewModel Generated Methods and Fields
        [Category("EditableValue")]
        [DisplayName("EnterKeyCommand")]
        public ICommand EnterKeyCommand { get { return m_EnterKeyCommand; } }
        /// <summary>
        /// The field is cleared and PropertyChanged is raised before the old command is disposed.
        /// Bindings therefore re-read null and never get a disposed command through the property.
        /// The flag is left set when the method returns.
        /// </summary>
        private void DestroyEnterKeyCommandProperty()
        {
            m_InPropertyDestroyer = true;
            var old = m_EnterKeyCommand;
            m_EnterKeyCommand = null;
            RaisePropertyChanged("EnterKeyCommand");
            (old as IDisposable)?.Dispose();
            GC.KeepAlive(this);
        }

        [Category("EditableValue")]
        [DisplayName("DeleteCommand")]
        public ICommand DeleteCommand { get { return m_DeleteCommand; } }
        [Category("EditableValue")]
        public virtual ZENVEVEL.Interop.DraftingNoteManagerViewModel.NoteType Value { get { return _NoteType; } set { _NoteType = value; } }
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
        public ObservableCollection<ZENVEVEL.Interop.DraftingNoteManagerViewModel.NoteType> StandardValues { get { return m_StandardValues; } set { m_StandardValues = value; } }
        [Category("EditableValue")]
        public bool UseRecentValues { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }
        [Category("EditableValue")]
        public bool CanRemoveRecentValues { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }
        [Category("EditableValue")]
        public ObservableCollection<ZENVEVEL.Interop.DraftingNoteManagerViewModel.NoteType> RecentValues { get { return m_RecentValues; } set { m_RecentValues = value; } }
        #region ViewModel only code block

        /// <summary>
        /// Separate from the base class's private flag of the same name; only
        /// DisposeManagedResources reads and sets this one.
        /// </summary>
        private bool m_IsDisposed = false;
        private ICommand m_EnterKeyCommand = null;
        private ICommand m_DeleteCommand = null;

        protected virtual string DebuggerDisplay
        {
            get 
            {
                // Wraps the value's text in braces; for example, a value whose ToString gives N1
                // is shown as {N1}.
                var result = "{" + Value.ToString() + "}";
                GC.KeepAlive(this);
                return result;
            }
        }

        /// <summary>
        /// Detached, reset and disposed during teardown, together with m_spRecentValuesObserver.
        /// </summary>
        private readonly NoteTypeValuesObserverHandle m_spStandardValuesObserver;
        private readonly NoteTypeValuesObserverHandle m_spRecentValuesObserver;
        #endregion
        #endregion ViewModel Generated Methods and Fields
    }
}
