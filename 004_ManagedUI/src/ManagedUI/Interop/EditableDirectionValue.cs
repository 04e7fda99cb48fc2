/*
 * Holds the editable state of a DrawDirection value for the UI: the current value, its standard
 * and recent value lists, the lock and error flags, and the Enter and Delete commands. Two
 * observer handles connect the standard and recent collections to native data. Derived classes
 * supply how a native value is added to or removed from a collection. On explicit disposal the
 * observers are detached from native code and reset, then the base class is disposed, and last the
 * two handles themselves. On the finalizer path only the base class is asked to clean up.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.ExceptionServices;
using System.Windows.Input;
using ZENVEVEL.ViewModels;


namespace ManagedUI.Interop {
    [DebuggerDisplay("{DebuggerDisplay,nq}")]
    unsafe public abstract class EditableDirectionValue : ObservableValueBase, IDisposable
    {
        private bool m_IsDisposed = false;
        private ICommand m_EnterKeyCommand;
        private ICommand m_DeleteCommand;
        private ZENVEVEL.Interop.DraftingNoteManagerViewModel.DrawDirection m_Value;
        private ObservableCollection<ZENVEVEL.Interop.DraftingNoteManagerViewModel.DrawDirection> m_StandardValues;
        private ObservableCollection<ZENVEVEL.Interop.DraftingNoteManagerViewModel.DrawDirection> m_RecentValues;

        /// <summary>
        /// Both fields are readonly, so the same two handles live as long as the editor and are
        /// disposed only in Dispose(true).
        /// </summary>
        private readonly StandardValuesObserver m_spStandardValuesObserver;
        private readonly StandardValuesObserver m_spRecentValuesObserver;

        //     
        // Collection support
        // 
        protected abstract void AddCollectionValue(ObservableCollection<ZENVEVEL.Interop.DraftingNoteManagerViewModel.DrawDirection> collection, NativeInterop.OpaqueBlock87* spValue);
        protected abstract void RemoveCollectionValue(ObservableCollection<ZENVEVEL.Interop.DraftingNoteManagerViewModel.DrawDirection> collection, NativeInterop.OpaqueBlock87* spValue);

        /// <summary>
        /// Releases each observer's native target through Module1.DetachEditableDirectionValueObserver, then resets the handle,
        /// standard values before recent values.
        /// </summary>
        private void _Destructor()
        {
            // The guard makes a second Dispose skip the detach and reset calls, since they already
            // ran for these handles.
            if (m_IsDisposed)
                return;
            // Detaching first passes the observer's native target to Module1 while the handle
            // still holds it. Resetting the handle afterwards clears that target.
            Module1.DetachEditableDirectionValueObserver(m_spStandardValuesObserver.op_MemberSelection());
            m_spStandardValuesObserver.reset();

            Module1.DetachEditableDirectionValueObserver(m_spRecentValuesObserver.op_MemberSelection());
            m_spRecentValuesObserver.reset();

            // Signal that our destructor was called
            if (m_IsDisposed == false)
                m_IsDisposed = true;
        }


        //     
        // Command properties
        // 
        [DisplayName("EnterKeyCommand")]
        [Category("EditableValue")]
        public ICommand EnterKeyCommand
        {
            get { return m_EnterKeyCommand; }
        }
        private void DestroyEnterKeyCommandProperty()
        {
            // The destroyer sets the base class's shared flag, which stays true after this method
            // returns.
            m_InPropertyDestroyer = true;

                ICommand spSavedData = m_EnterKeyCommand;
                m_EnterKeyCommand = null;
                // Raising the change after the field is cleared means bindings read null, and the
                // old command is disposed only after they have been told.
                RaisePropertyChanged("EnterKeyCommand");

                IDisposable spDisposable = spSavedData as IDisposable;
                if (spDisposable != null)
                    spDisposable.Dispose();

        }


        [Category("EditableValue")]
        [DisplayName("DeleteCommand")]
        public ICommand DeleteCommand
        {
            get { return m_DeleteCommand; }
        }

        //     
        // Public properties
        // 
        [Category("EditableValue")]
        public virtual ZENVEVEL.Interop.DraftingNoteManagerViewModel.DrawDirection Value
        {
            get { return m_Value; }
            set
            {
                // Assigns without raising PropertyChanged, so bindings are not notified when the
                // value changes.
                m_Value = value;
            }
        }


        [Category("EditableValue")]

        public bool IsEnabled { get; set; }

        [Category("EditableValue")]

        public bool IsReadOnly { get; set; }

        [Category("EditableValue")]

        public bool IsHardLocked { get; set; }

        [Category("EditableValue")]

        public bool IsSoftLocked { get; set; }

        [Category("EditableValue")]

        public bool HasSyntaxError { get; set; }

        [Category("EditableValue")]

        public bool HasValue { get; set; }


        [Category("EditableValue")]
        public ObservableCollection<ZENVEVEL.Interop.DraftingNoteManagerViewModel.DrawDirection> StandardValues
        {
            get { return m_StandardValues; }
            set
            {
                m_StandardValues = value;
            }
        }


        [Category("EditableValue")]

        public bool UseRecentValues { get; set; }

        [Category("EditableValue")]

        public bool CanRemoveRecentValues { get; set; }


        [Category("EditableValue")]
        public ObservableCollection<ZENVEVEL.Interop.DraftingNoteManagerViewModel.DrawDirection> RecentValues
        {
            get { return m_RecentValues; }
            set
            {
                m_RecentValues = value;
            }
        }


        //     
        // Debugger display
        // 
        protected virtual String DebuggerDisplay
        {
            get
            {

                    // The nq in the DebuggerDisplay attribute removes quotes, so a value whose
                    // enum name is Up shows as {Up}. Because Value is virtual, an override's value
                    // is what is displayed.
                    return "{" + Value + "}";

            }
        }


        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            // Each step is nested in finally blocks, so base disposal and both handle disposals
            // still run if an earlier step throws. The recent-values handle is disposed before the
            // standard-values handle.
            if (disposing)
            {
                try
                {
                    _Destructor();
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
                            m_spStandardValuesObserver.Dispose();
                        }
                    }
                }
                return;
            }

            // The finalizer path does not touch the observer handles, because they have finalizers
            // of their own and may already have run.
            base.Dispose(false);
        }
    }
}
