/*
 * Abstract editable-value view-model for a SelectionType value, built on SelectionViewModelBase.
 * It stores the current value, standard and recent value collections, editor state flags and
 * enter-key and delete commands. Two native selection-observer handles are detached through
 * Module1 and reset during disposal. Subclasses define how a native value pointer becomes an add
 * or a remove on a collection. Disposal order is: detach the observers, dispose the base, then
 * dispose the recent and then the standard handle.
 */
using ZENVEVEL.ViewModels;
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;

namespace ManagedUI.Interop
{
    /// <summary>
    /// The nq specifier drops the quotes, so a value of Entities is displayed as {Entities}.
    /// </summary>
    [DebuggerDisplay("{DebuggerDisplay,nq}")]
    public abstract class SelectionTypeValueBase : SelectionViewModelBase, IDisposable
    {

        // Variables

        private bool m_IsDisposed;
        private ICommand m_EnterKeyCommand;
        private ICommand m_DeleteCommand;
        /// <summary>
        /// Storage behind the base Value; a subclass overriding Value with an auto-property
        /// bypasses it.
        /// </summary>
        private ZENVEVEL.Interop.MeshFromEntitiesManagerViewModel.SelectionType m_Value;
        private ObservableCollection<ZENVEVEL.Interop.MeshFromEntitiesManagerViewModel.SelectionType> m_StandardValues;
        private ObservableCollection<ZENVEVEL.Interop.MeshFromEntitiesManagerViewModel.SelectionType> m_RecentValues;
        /// <summary>
        /// Readonly handles that are reset in ReleaseObservers and disposed last in Dispose(true).
        /// </summary>
        private readonly NativeSelectionObserverHandle m_spStandardValuesObserver;
        private readonly NativeSelectionObserverHandle m_spRecentValuesObserver;

        // Methods

        protected abstract unsafe void AddCollectionValue(ObservableCollection<ZENVEVEL.Interop.MeshFromEntitiesManagerViewModel.SelectionType> collection, NativeInterop.OpaqueBlock107* spValue);

        /// <summary>
        /// Each detach receives the pointer read from its handle before that handle is reset; the
        /// standard observer is handled before the recent one. The flag is set only after both
        /// succeed, so an exception leaves it false and a retry starts over. Once it is set,
        /// further calls return immediately.
        /// </summary>
        private unsafe void ReleaseObservers()
        {
            if (this.m_IsDisposed)
            {
                return;
            }
            Module1.DetachSelectionTypeValuesObserver(this.m_spStandardValuesObserver.op_MemberSelection());
            this.m_spStandardValuesObserver.reset();
            Module1.DetachSelectionTypeValuesObserver(this.m_spRecentValuesObserver.op_MemberSelection());
            this.m_spRecentValuesObserver.reset();
            if (!(this.m_IsDisposed))
            {
                this.m_IsDisposed = true;
            }
        }

        /// <summary>
        /// Abstract partner of AddCollectionValue taking the same collection and native pointer;
        /// each concrete subclass defines it.
        /// </summary>
        protected abstract unsafe void RemoveCollectionValue(ObservableCollection<ZENVEVEL.Interop.MeshFromEntitiesManagerViewModel.SelectionType> collection, NativeInterop.OpaqueBlock107* spValue);

        // Properties

        [Category("EditableValue")]
        [DisplayName("EnterKeyCommand")]
        public ICommand EnterKeyCommand
        {
            get
            {
                return this.m_EnterKeyCommand;
            }
        }

        private void DestroyEnterKeyCommandProperty()
        {
            // Sets the flag, clears the field and raises PropertyChanged so bindings see null,
            // then disposes the former command if it implements IDisposable.
            this.m_InPropertyDestroyer = true;
            ICommand enterKeyCommand = this.m_EnterKeyCommand;
            this.m_EnterKeyCommand = null;
            this.RaisePropertyChanged("EnterKeyCommand");
            IDisposable disposable = enterKeyCommand as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
        }

        [Category("EditableValue")]
        [DisplayName("DeleteCommand")]
        public ICommand DeleteCommand
        {
            get
            {
                return this.m_DeleteCommand;
            }
        }

        [Category("EditableValue")]
        public virtual ZENVEVEL.Interop.MeshFromEntitiesManagerViewModel.SelectionType Value
        {
            get
            {
                return this.m_Value;
            }
            // Assigns without raising PropertyChanged and without checking whether the value
            // changed.
            set
            {
                this.m_Value = value;
            }
        }

        /// <summary>
        /// MarshalAs U1 makes this and each following flag a one-byte boolean at the native
        /// boundary.
        /// </summary>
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
        public ObservableCollection<ZENVEVEL.Interop.MeshFromEntitiesManagerViewModel.SelectionType> StandardValues
        {
            get
            {
                return this.m_StandardValues;
            }
            // Swaps the collection reference and raises no PropertyChanged.
            set
            {
                this.m_StandardValues = value;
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
        public ObservableCollection<ZENVEVEL.Interop.MeshFromEntitiesManagerViewModel.SelectionType> RecentValues
        {
            get
            {
                return this.m_RecentValues;
            }
            set
            {
                this.m_RecentValues = value;
            }
        }

        /// <summary>
        /// Uses the virtual Value, so an override's value is shown, and wraps the enum name in
        /// braces, for example {Entities}. A value without a named member prints as its number
        /// inside the braces.
        /// </summary>
        protected virtual string DebuggerDisplay
        {
            get
            {
                string name = ((ZENVEVEL.Interop.MeshFromEntitiesManagerViewModel.SelectionType)(this.Value)).ToString();
                string display = ("{" + name) + "}";
                GC.KeepAlive(this);
                return display;
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Nested finally blocks guarantee that the base is disposed and both observer handles
            // are disposed even if ReleaseObservers throws. The observers are detached through
            // their handles before the handles themselves are disposed.
            if (disposing)
            {
                try
                {
                    this.ReleaseObservers();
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
                            this.m_spRecentValuesObserver.Dispose();
                        }
                        finally
                        {
                            this.m_spStandardValuesObserver.Dispose();
                        }
                    }
                }
            }
            else
            {
                // The finalizer path calls only the base. The observer handles are other managed
                // objects whose finalization order is undefined, so they are not touched.
                try
                {
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    }
}
