/*
 * Base view model for an editable value held by the host. It adds commands, state flags and
 * standard and recent value collections to the native-model wrapper it inherits. The constructor
 * passes the native pointer up to NativeModelViewModel14 and creates one observer each for
 * standard and recent values. Value and the two collections here are plain fields, which derived
 * types may replace, as EnumValueModel does for Value. Disposal runs in a fixed order: the
 * observers are detached from the host and reset, then the base releases its model observer and
 * native handle, then each observer object is disposed.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using System.Xaml;
using SyncMethod = ZENVEVEL.ViewModels.SurfaceRuledLoftedManagerViewModel.SyncMethod;

namespace ManagedUI.Interop
{
    [DebuggerDisplay("{DebuggerDisplay,nq}")]
    public abstract class EditableValueModel : NativeModelViewModel14, IDisposable
    {
        /// <summary>
        /// Guards DisposeManagedResources so the host detach and reset calls happen at most once;
        /// it is a separate field from the same-named fields in the base and derived classes.
        /// </summary>
        private bool m_IsDisposed;

        private ICommand m_EnterKeyCommand;

        private ICommand m_DeleteCommand;

        private SyncMethod m_Value;

        private ObservableCollection<SyncMethod> m_StandardValues;

        private ObservableCollection<SyncMethod> m_RecentValues;

        /// <summary>
        /// Observer handles for the standard and recent value lists; they are readonly and are
        /// detached, reset and disposed only during Dispose(true).
        /// </summary>
        private readonly NativeValueObserver4 m_spStandardValuesObserver;

        private readonly NativeValueObserver4 m_spRecentValuesObserver;

        /// <summary>
        /// The host keeps no standard or recent values of this value, so both observers are empty.
        /// </summary>
        protected unsafe EditableValueModel(ISurfaceRuledLoftedManager.IEditableSyncMethod* value)
            : base(value)
        {
            m_spStandardValuesObserver = new NativeValueObserver4(null);
            m_spRecentValuesObserver = new NativeValueObserver4(null);
        }

        [DisplayName("EnterKeyCommand")]
        [Category("EditableValue")]
        public ICommand EnterKeyCommand
        {
            get
            {
                return this.m_EnterKeyCommand;
            }
        }

        /// <summary>
        /// Clears EnterKeyCommand: it sets m_InPropertyDestroyer, nulls the field and raises the
        /// change so bindings read null before the old command is disposed, which happens only if
        /// it implements IDisposable.
        /// </summary>
        private void DestroyEnterKeyCommandProperty()
        {
            this.m_InPropertyDestroyer = true;
            ICommand command = this.m_EnterKeyCommand;
            this.m_EnterKeyCommand = null;
            this.RaisePropertyChanged("EnterKeyCommand");
            IDisposable disposable = command as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            // Keeps this instance reachable until the end of the method, so it cannot be finalized
            // while the clearing is in progress.
            GC.KeepAlive(this);
        }

        [DisplayName("DeleteCommand")]
        [Category("EditableValue")]
        public ICommand DeleteCommand
        {
            get
            {
                return m_DeleteCommand;
            }
        }

        [Category("EditableValue")]
        public virtual SyncMethod Value
        {
            get
            {
                return m_Value;
            }
            // Only stores the field; no change notification is raised and no host value is written
            // unless a derived class overrides Value.
            set
            {
                m_Value = value;
            }
        }

        [Category("EditableValue")]
        public bool IsEnabled
        {
            // MarshalAs U1 makes this bool cross the native boundary as a single byte; the same
            // applies to each flag below.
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
        public ObservableCollection<SyncMethod> StandardValues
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
        public ObservableCollection<SyncMethod> RecentValues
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

        /// <summary>
        /// The nq format in the class's DebuggerDisplay attribute drops the quotes, so a value of
        /// EqualArcLength shows in the debugger as {EqualArcLength}.
        /// </summary>
        protected virtual string DebuggerDisplay => "{" + Value.ToString() + "}";

        /// <summary>
        /// Derived classes add to, or remove from, the given collection the value that spValue
        /// points to.
        /// </summary>
        protected abstract unsafe void AddCollectionValue(ObservableCollection<SyncMethod> collection, NativeInterop.NativeBlockHarbor* spValue);

        protected abstract unsafe void RemoveCollectionValue(ObservableCollection<SyncMethod> collection, NativeInterop.NativeBlockHarbor* spValue);

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // On the disposing path, the return inside try still runs the finally chain:
            // base.Dispose(true), then the recent observer, then the standard observer. Each step
            // is nested so a throw in one does not skip the rest, and base.Dispose(false) below is
            // reached only when disposing is false.
            if (disposing)
            {
                try
                {
                    DisposeManagedResources();
                    return;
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
            try
            {
            }
            finally
            {
                base.Dispose(false);
            }
        }

        private unsafe void DisposeManagedResources()
        {
            if (m_IsDisposed)
            {
                return;
            }
            // Each observer is detached from the host through the pointer it holds before reset
            // releases it, standard values first and recent values second.
            global::Module1.DetachEditableValueModelObserver(m_spStandardValuesObserver.op_MemberSelection());
            m_spStandardValuesObserver.reset();
            global::Module1.DetachEditableValueModelObserver(m_spRecentValuesObserver.op_MemberSelection());
            m_spRecentValuesObserver.reset();
            // The flag is only set here; a second call returns before the native release above.
            if (!m_IsDisposed)
            {
                m_IsDisposed = true;
            }
        }
    }
}
