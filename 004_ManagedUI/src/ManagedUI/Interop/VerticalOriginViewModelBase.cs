/*
 * An abstract view-model base for one vertical-origin value, exposing the current value,
 * edit-state flags, standard and recent value collections, and the enter-key and delete commands
 * for binding. Two VerticalValueObserver wrappers hold native observers for the standard and
 * recent lists, and subclasses supply how native values are added to or removed from a collection.
 * Disposal detaches and resets both observers, then runs base cleanup, then disposes both
 * wrappers. Its own m_IsDisposed flag is separate from the base class's field of the same name.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using System.Windows.Input;
using NativeInterop;
using System.ComponentModel;
using System.Diagnostics;

namespace ManagedUI.Interop
{
    /// <summary>
    /// The nq specifier removes the quotes, so the debugger shows DebuggerDisplay's text directly,
    /// for example {Top}.
    /// </summary>
    [DebuggerDisplay("{DebuggerDisplay,nq}")]
    public abstract class VerticalOriginViewModelBase : VerticalNativeModelBase, IDisposable
    {
        /// <summary>
        /// Set only at the end of ReleaseValueObservers and read at its start.
        /// </summary>
        private bool m_IsDisposed;

        private System.Windows.Input.ICommand m_EnterKeyCommand;

        private System.Windows.Input.ICommand m_DeleteCommand;

        private ZENVEVEL.Interop.DraftingNoteManagerViewModel.VerticalOrigin m_Value;

        private System.Collections.ObjectModel.ObservableCollection<ZENVEVEL.Interop.DraftingNoteManagerViewModel.VerticalOrigin> m_StandardValues;

        private System.Collections.ObjectModel.ObservableCollection<ZENVEVEL.Interop.DraftingNoteManagerViewModel.VerticalOrigin> m_RecentValues;

        /// <summary>
        /// Read, detached and reset in ReleaseValueObservers, then disposed after base cleanup;
        /// readonly, so it can only be assigned during construction.
        /// </summary>
        private readonly VerticalValueObserver m_spStandardValuesObserver;

        private readonly VerticalValueObserver m_spRecentValuesObserver;

        /// <summary>
        /// Abstract, so every concrete subclass must implement this and RemoveCollectionValue, each
        /// taking a target collection and a native value pointer.
        /// </summary>
        protected unsafe abstract void AddCollectionValue(System.Collections.ObjectModel.ObservableCollection<ZENVEVEL.Interop.DraftingNoteManagerViewModel.VerticalOrigin> collection, OpaqueBlock93* spValue);

        protected unsafe abstract void RemoveCollectionValue(System.Collections.ObjectModel.ObservableCollection<ZENVEVEL.Interop.DraftingNoteManagerViewModel.VerticalOrigin> collection, OpaqueBlock93* spValue);
        
        private unsafe void ReleaseValueObservers()
        {
            // Checked before any native call, so once the flag is set, later calls leave both
            // observers untouched.
            if (m_IsDisposed)
            {
                return;
            }
            // The observer pointer is read and detached before reset passes the wrapper's record
            // to the native release call. The recent observer follows the same read, detach and
            // reset order.
            NativeBlockSmall13* value = m_spStandardValuesObserver.op_MemberSelection();
            global::Module1.DetachVerticalValueObserver(value);
            m_spStandardValuesObserver.reset();
            NativeBlockSmall13* observer = m_spRecentValuesObserver.op_MemberSelection();
            global::Module1.DetachVerticalValueObserver(observer);
            m_spRecentValuesObserver.reset();
            // Records disposal; a repeated call returns at the check above.
            if (!m_IsDisposed)
            {
                m_IsDisposed = true;
            }
        }
        
        [Category("EditableValue")]
        [DisplayName("EnterKeyCommand")]
        public System.Windows.Input.ICommand EnterKeyCommand => m_EnterKeyCommand;
        
        private void DestroyEnterKeyCommandProperty()
        {
            // Marks that a destroyer is running, then clears the field before PropertyChanged so
            // listeners see null, and disposes the old command afterwards, only if it implements
            // IDisposable.
            m_InPropertyDestroyer = true;
            System.Windows.Input.ICommand enterKeyCommand = m_EnterKeyCommand;
            m_EnterKeyCommand = null;
            RaisePropertyChanged("EnterKeyCommand");
            (enterKeyCommand as IDisposable)?.Dispose();
            GC.KeepAlive(this);
        }
        
        [Category("EditableValue")]
        [DisplayName("DeleteCommand")]
        public System.Windows.Input.ICommand DeleteCommand => m_DeleteCommand;
        
        [Category("EditableValue")]
        public virtual ZENVEVEL.Interop.DraftingNoteManagerViewModel.VerticalOrigin Value
        {
            get
            {
                return m_Value;
            }
            set
            {
                m_Value = value;
            }
        }
        
        [Category("EditableValue")]
        public bool IsEnabled
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get;
            [param: MarshalAs(UnmanagedType.U1)]
            set;
        }
        
        [Category("EditableValue")]
        public bool IsReadOnly
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get;
            [param: MarshalAs(UnmanagedType.U1)]
            set;
        }
        
        [Category("EditableValue")]
        public bool IsHardLocked
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get;
            [param: MarshalAs(UnmanagedType.U1)]
            set;
        }
        
        [Category("EditableValue")]
        public bool IsSoftLocked
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get;
            [param: MarshalAs(UnmanagedType.U1)]
            set;
        }
        
        [Category("EditableValue")]
        public bool HasSyntaxError
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get;
            [param: MarshalAs(UnmanagedType.U1)]
            set;
        }
        
        [Category("EditableValue")]
        public bool HasValue
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get;
            [param: MarshalAs(UnmanagedType.U1)]
            set;
        }
        
        [Category("EditableValue")]
        public System.Collections.ObjectModel.ObservableCollection<ZENVEVEL.Interop.DraftingNoteManagerViewModel.VerticalOrigin> StandardValues
        {
            get
            {
                return m_StandardValues;
            }
            set
            {
                m_StandardValues = value;
            }
        }
        
        [Category("EditableValue")]
        public bool UseRecentValues
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get;
            [param: MarshalAs(UnmanagedType.U1)]
            set;
        }
        
        [Category("EditableValue")]
        public bool CanRemoveRecentValues
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get;
            [param: MarshalAs(UnmanagedType.U1)]
            set;
        }
        
        [Category("EditableValue")]
        public System.Collections.ObjectModel.ObservableCollection<ZENVEVEL.Interop.DraftingNoteManagerViewModel.VerticalOrigin> RecentValues
        {
            get
            {
                return m_RecentValues;
            }
            set
            {
                m_RecentValues = value;
            }
        }
        
        protected virtual string DebuggerDisplay
        {
            get
            {
                ZENVEVEL.Interop.DraftingNoteManagerViewModel.VerticalOrigin value = Value;
                // Boxing to Enum yields the member name, so a named value shows as {Name}; a value
                // with no named member shows as its number, for example {7}.
                string text = ((Enum)(object)value).ToString();
                string result = "{" + text + "}";
                GC.KeepAlive(this);
                return result;
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // The nested finally blocks make base cleanup and both wrapper disposals run
                    // even if releasing the observers throws; the wrappers go after base cleanup,
                    // recent before standard.
                    ReleaseValueObservers();
                }
                finally
                {
                    try
                    {
                        base.Dispose(disposing: true);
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
                // With disposing false this class releases nothing; only the base call runs, and
                // the base does nothing for false.
                try
                {
                }
                finally
                {
                    base.Dispose(disposing: false);
                }
            }
        }
    }
}
