/*
 * Abstract base for a view model that edits one GeometryType value, with lists of standard and
 * recent values and two native collection observer handles. Subclasses supply, through the two
 * abstract methods, how a native value is added to or removed from a list. The first Dispose(true)
 * detaches and resets both observers. It then passes teardown to NativeViewModelBase15 and
 * disposes the two handles last.
 */
namespace ManagedUI.Interop
{
    using System;
    using System.Diagnostics;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Windows.Input;
    using CNCSoftware.MVVM;
    using System.Runtime.ExceptionServices;
    using System.Security;

    [DebuggerDisplay("{DebuggerDisplay,nq}")]
    public abstract class EditableEnumViewModelBase6 : NativeViewModelBase15, IDisposable
    {
        bool m_IsDisposed;
        ICommand m_EnterKeyCommand;
        ICommand m_DeleteCommand;
        ZENVEVEL.Interop.SurfaceRevolvedManagerViewModel.GeometryType m_Value;
        ObservableCollection<ZENVEVEL.Interop.SurfaceRevolvedManagerViewModel.GeometryType> m_StandardValues;
        ObservableCollection<ZENVEVEL.Interop.SurfaceRevolvedManagerViewModel.GeometryType> m_RecentValues;
        /// <summary>
        /// Both handles are readonly and are disposed at the end of Dispose(true), the
        /// recent-values handle first.
        /// </summary>
        readonly CollectionObserverHandle2 m_spStandardValuesObserver;
        readonly CollectionObserverHandle2 m_spRecentValuesObserver;

        [HandleProcessCorruptedStateExceptions]
        override protected unsafe void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Only the first Dispose(true) does any work. Later calls return before reaching
                // the detaches, the base or the handles.
                if (m_IsDisposed)
                {
                    return;
                }
                m_IsDisposed = true;
                try
                {
                    // Each detach gets the pointer read from a handle before that handle is reset.
                    // Both detaches and resets finish before any handle is disposed.
                    Module1.DetachEditableEnumViewModelBase6Observer(m_spStandardValuesObserver.op_MemberSelection());
                    m_spStandardValuesObserver.reset(null);
                    Module1.DetachEditableEnumViewModelBase6Observer(m_spRecentValuesObserver.op_MemberSelection());
                    m_spRecentValuesObserver.reset(null);
                    // The flag is already set on entry; a repeated Dispose returns before the
                    // detach calls above.
                    if (!m_IsDisposed)
                    {
                        m_IsDisposed = true;
                    }
                }
                finally
                {
                    // Nested finally blocks make base.Dispose, then the recent-values handle
                    // dispose, then the standard-values handle dispose each run, even if a detach,
                    // a reset or an earlier dispose throws.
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
            }
            else
            {
                // The finalizer path touches no handles or managed fields and only forwards false
                // to the base.
                try
                {
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }

        [Category("EditableValue")]
        [DisplayName("EnterKeyCommand")]
        public ICommand EnterKeyCommand
        {
            get
            {
                return m_EnterKeyCommand;
            }
        }

        /// <summary>
        /// Clearing the field first means listeners that read EnterKeyCommand during the
        /// PropertyChanged callback see null. The old command is disposed only after they are
        /// notified, and only if it implements IDisposable.
        /// </summary>
        void DestroyEnterKeyCommandProperty()
        {
            m_InPropertyDestroyer = true;
            var resource = m_EnterKeyCommand as IDisposable;
            m_EnterKeyCommand = null;
            RaisePropertyChanged("EnterKeyCommand");
            resource?.Dispose();
        }

        [Category("EditableValue")]
        [DisplayName("DeleteCommand")]
        public ICommand DeleteCommand
        {
            get
            {
                return m_DeleteCommand;
            }
        }

        /// <summary>
        /// Neither accessor raises PropertyChanged, so bindings see a new value only when something
        /// calls RaisePropertyChanged for it.
        /// </summary>
        [Category("EditableValue")]
        virtual public ZENVEVEL.Interop.SurfaceRevolvedManagerViewModel.GeometryType Value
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

        /// <summary>
        /// The setter replaces the collection reference without raising PropertyChanged.
        /// RecentValues below behaves the same way.
        /// </summary>
        [Category("EditableValue")]
        public ObservableCollection<ZENVEVEL.Interop.SurfaceRevolvedManagerViewModel.GeometryType> StandardValues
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
        public bool UseRecentValues { get; set; }

        [Category("EditableValue")]
        public bool CanRemoveRecentValues { get; set; }

        [Category("EditableValue")]
        public ObservableCollection<ZENVEVEL.Interop.SurfaceRevolvedManagerViewModel.GeometryType> RecentValues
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

        virtual protected string DebuggerDisplay
        {
            get
            {
                // Wraps the value name in braces, so a Value of Surface displays as {Surface}. The
                // nq option in the attribute drops the surrounding quotes.
                return "{" + (((ZENVEVEL.Interop.SurfaceRevolvedManagerViewModel.GeometryType)Value).ToString()) + "}";
            }
        }

        /// <summary>
        /// Subclasses implement how the native value at spValue is put into the given collection.
        /// RemoveCollectionValue is the matching removal.
        /// </summary>
        abstract protected unsafe void AddCollectionValue(ObservableCollection<ZENVEVEL.Interop.SurfaceRevolvedManagerViewModel.GeometryType> collection, NativeInterop.NativeBlockFjord* spValue);
        abstract protected unsafe void RemoveCollectionValue(ObservableCollection<ZENVEVEL.Interop.SurfaceRevolvedManagerViewModel.GeometryType> collection, NativeInterop.NativeBlockFjord* spValue);
    }
}
