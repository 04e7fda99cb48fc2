/*
 * An abstract view-model base for one horizontal-origin value, exposing the current value,
 * edit-state flags, standard and recent value collections, and the enter-key and delete commands
 * for binding. Two value-observer wrappers hold native observers for the standard and recent
 * lists, and subclasses supply how native values enter or leave a collection. Disposal first
 * detaches and resets both observers, then runs base cleanup, then disposes the two wrappers. This
 * class keeps its own m_IsDisposed, separate from the base class's field of the same name.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using NativeInterop;
using System.ComponentModel;
using System.Diagnostics;

namespace ManagedUI.Interop
{
    /// <summary>
    /// The nq specifier drops the quotes, so the debugger shows the DebuggerDisplay text as it is,
    /// for example {Left}.
    /// </summary>
    [DebuggerDisplay("{DebuggerDisplay,nq}")]
    public abstract class HorizontalOriginViewModelBase : HorizontalNativeModelBase, IDisposable
    {
        /// <summary>
        /// Set at the end of ReleaseValueObservers and checked first in Dispose.
        /// </summary>
        private bool m_IsDisposed;

        private System.Windows.Input.ICommand m_EnterKeyCommand;

        private System.Windows.Input.ICommand m_DeleteCommand;

        private ZENVEVEL.Interop.DraftingNoteManagerViewModel.HorizontalOrigin m_Value;

        private System.Collections.ObjectModel.ObservableCollection<ZENVEVEL.Interop.DraftingNoteManagerViewModel.HorizontalOrigin> m_StandardValues;

        private System.Collections.ObjectModel.ObservableCollection<ZENVEVEL.Interop.DraftingNoteManagerViewModel.HorizontalOrigin> m_RecentValues;

        /// <summary>
        /// Read, detached and reset in ReleaseValueObservers, then disposed after base cleanup;
        /// readonly, so it can only be assigned during construction.
        /// </summary>
        private readonly HorizontalValueObserver m_spStandardValuesObserver;

        private readonly HorizontalValueObserver m_spRecentValuesObserver;

        /// <summary>
        /// Abstract, so every concrete subclass must implement this and RemoveCollectionValue, each
        /// taking a target collection and a native value pointer.
        /// </summary>
        protected unsafe abstract void AddCollectionValue(System.Collections.ObjectModel.ObservableCollection<ZENVEVEL.Interop.DraftingNoteManagerViewModel.HorizontalOrigin> collection, OpaqueBlock88* spValue);

        protected unsafe abstract void RemoveCollectionValue(System.Collections.ObjectModel.ObservableCollection<ZENVEVEL.Interop.DraftingNoteManagerViewModel.HorizontalOrigin> collection, OpaqueBlock88* spValue);
        
        private unsafe void ReleaseValueObservers()
        {
            // The observer pointer is read and detached before reset hands the wrapper's record to
            // the native release call. The recent observer then follows the same read, detach and
            // reset order.
            NativeBlockSmall08* value = m_spStandardValuesObserver.op_MemberSelection();
            global::Module1.DetachHorizontalValueObserver(value);
            m_spStandardValuesObserver.reset();
            NativeBlockSmall08* observer = m_spRecentValuesObserver.op_MemberSelection();
            global::Module1.DetachHorizontalValueObserver(observer);
            m_spRecentValuesObserver.reset();
            // Records disposal so that a repeated Dispose does nothing.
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
            // bound views see null, and disposes the old command last, only if it implements
            // IDisposable.
            m_InPropertyDestroyer = true;
            System.Windows.Input.ICommand enterKeyCommand = m_EnterKeyCommand;
            m_EnterKeyCommand = null;
            RaisePropertyChanged("EnterKeyCommand");
            (enterKeyCommand as IDisposable)?.Dispose();
            GC.KeepAlive(this);
        }
        
        [DisplayName("DeleteCommand")]
        [Category("EditableValue")]
        public System.Windows.Input.ICommand DeleteCommand => m_DeleteCommand;
        
        [Category("EditableValue")]
        public virtual ZENVEVEL.Interop.DraftingNoteManagerViewModel.HorizontalOrigin Value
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
        public System.Collections.ObjectModel.ObservableCollection<ZENVEVEL.Interop.DraftingNoteManagerViewModel.HorizontalOrigin> StandardValues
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
        public System.Collections.ObjectModel.ObservableCollection<ZENVEVEL.Interop.DraftingNoteManagerViewModel.HorizontalOrigin> RecentValues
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
                ZENVEVEL.Interop.DraftingNoteManagerViewModel.HorizontalOrigin value = Value;
                // Boxing to Enum gives the member name, so Left shows as {Left}; a value with no
                // named member shows as its number, for example {7}.
                string text = ((Enum)(object)value).ToString();
                string result = "{" + text + "}";
                GC.KeepAlive(this);
                return result;
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Checked before the disposing flag, so a call with disposing false after an explicit
            // Dispose also returns here.
            if (m_IsDisposed)
            {
                return;
            }
            if (disposing)
            {
                try
                {
                    // The nested finally blocks make base cleanup and both wrapper disposals run
                    // even if detaching the observers throws; the wrappers are disposed after base
                    // cleanup, recent before standard.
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
                // With disposing false nothing of this class is released; only the base call runs,
                // and the base does nothing for false.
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
