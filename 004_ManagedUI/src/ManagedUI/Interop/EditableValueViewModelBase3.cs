/*
 * Abstract base for editable values shown in a UI. It holds state flags, the current enum value,
 * and two collections of standard and recent values tied to native value observers. Dispose(true)
 * first detaches both observers from native code through ReleaseObservers, then lets the base
 * class release its native model, and last disposes the two observer handles. Derived classes
 * decide, through the two abstract hooks, how a native value is added to or removed from either
 * collection. Commands are exposed read-only; their destroyer clears the field, announces the
 * change, then disposes the old command.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using CNCSoftware.MVVM.Commands;
using ZENVEVEL.ViewModels;

namespace ManagedUI.Interop
{
    /// <summary>
    /// The nq specifier makes the debugger show the DebuggerDisplay string without surrounding
    /// quotes.
    /// </summary>
    [DebuggerDisplay("{DebuggerDisplay,nq}")]
    public abstract class EditableValueViewModelBase3 : NativeViewModelBase8, IDisposable
    {
        #region IDisposable
        /// <summary>
        /// Guards ReleaseObservers so the native detach runs at most once per instance.
        /// </summary>
        private bool m_IsDisposed;

        /// <summary>
        /// Each detach uses the pointer read from its handle, so it runs before that same handle is
        /// reset.
        /// </summary>
        private unsafe void ReleaseObservers()
        {
            if (m_IsDisposed)
            {
                return;
            }
            Module1.DetachValueObserver(m_spStandardValuesObserver.op_MemberSelection());
            m_spStandardValuesObserver.reset();
            Module1.DetachValueObserver(m_spRecentValuesObserver.op_MemberSelection());
            m_spRecentValuesObserver.reset();
            // Marks the instance disposed once; a repeat call returns before the observers are
            // detached and reset again.
            if (!m_IsDisposed)
            {
                m_IsDisposed = true;
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Each later step sits in a finally, so the base model release and both observer
            // disposals still run when an earlier step throws. The order is: detach observers,
            // release the base native model, dispose the recent observer, then the standard
            // observer.
            if (disposing)
            {
                try
                {
                    ReleaseObservers();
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
            }
            else
            {
                // On the non-disposing path no managed members are touched; only the base class is
                // told.
                base.Dispose(false);
            }
        }
        #endregion

        #region EnterKeyCommand
        private ICommand m_EnterKeyCommand;

        [DisplayName("EnterKeyCommand")]
        [Category("EditableValue")]
        public ICommand EnterKeyCommand
        {
            get
            {
                return m_EnterKeyCommand;
            }
        }

        /// <summary>
        /// Sets the shared m_InPropertyDestroyer flag, then clears and announces the property
        /// before disposing the old command, so listeners never receive a disposed instance.
        /// </summary>
        private void DestroyEnterKeyCommandProperty()
        {
            m_InPropertyDestroyer = true;

            var enterKeyCommand = m_EnterKeyCommand;
            m_EnterKeyCommand = null;
            RaisePropertyChanged("EnterKeyCommand");

            // Commands need not be disposable; one that does not implement IDisposable is only
            // cleared.
            var disposable = enterKeyCommand as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
        }
        #endregion

        #region DeleteCommand
        private ICommand m_DeleteCommand;

        [DisplayName("DeleteCommand")]
        [Category("EditableValue")]
        public ICommand DeleteCommand
        {
            get
            {
                return m_DeleteCommand;
            }
        }
        #endregion

        #region Value
        [Category("EditableValue")]
        public virtual ZENVEVEL.Interop.WireframeCircleEdgePointManagerViewModel.GeometryType Value
        {
            set;
            get;
        }
        #endregion

        #region IsEnabled
        [Category("EditableValue")]
        public bool IsEnabled
        {
            // MarshalAs U1 marshals each bool flag in this class as a single byte when the
            // accessor is called across native interop.
            [param: MarshalAs(UnmanagedType.U1)]
            set;
            [return: MarshalAs(UnmanagedType.U1)]
            get;
        }
        #endregion

        #region IsReadOnly
        [Category("EditableValue")]
        public bool IsReadOnly
        {
            [param: MarshalAs(UnmanagedType.U1)]
            set;
            [return: MarshalAs(UnmanagedType.U1)]
            get;
        }
        #endregion

        #region IsHardLocked
        [Category("EditableValue")]
        public bool IsHardLocked
        {
            [param: MarshalAs(UnmanagedType.U1)]
            set;

            [return: MarshalAs(UnmanagedType.U1)]
            get;
        }
        #endregion

        #region IsSoftLocked
        [Category("EditableValue")]
        public bool IsSoftLocked
        {
            [param: MarshalAs(UnmanagedType.U1)]
            set;

            [return: MarshalAs(UnmanagedType.U1)]
            get;
        }
        #endregion

        #region HasSyntaxError
        [Category("EditableValue")]
        public bool HasSyntaxError
        {
            [param: MarshalAs(UnmanagedType.U1)]
            set;

            [return: MarshalAs(UnmanagedType.U1)]
            get;
        }
        #endregion

        #region HasValue
        [Category("EditableValue")]
        public bool HasValue
        {
            [param: MarshalAs(UnmanagedType.U1)]
            set;
            [return: MarshalAs(UnmanagedType.U1)]
            get;
        }
        #endregion

        #region StandardValues
        /// <summary>
        /// The setter swaps the whole collection without raising PropertyChanged, so bindings keep
        /// the old instance unless a change is raised elsewhere.
        /// </summary>
        [Category("EditableValue")]
        public ObservableCollection<ZENVEVEL.Interop.WireframeCircleEdgePointManagerViewModel.GeometryType> StandardValues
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
        #endregion

        #region UseRecentValues
        [Category("EditableValue")]
        public bool UseRecentValues
        {
            [param: MarshalAs(UnmanagedType.U1)]
            set;
            [return: MarshalAs(UnmanagedType.U1)]
            get;
        }
        #endregion

        #region CanRemoveRecentValues
        [Category("EditableValue")]
        public bool CanRemoveRecentValues
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get;
            [param: MarshalAs(UnmanagedType.U1)]
            set;
        }
        #endregion

        #region RecentValues
        [Category("EditableValue")]
        public ObservableCollection<ZENVEVEL.Interop.WireframeCircleEdgePointManagerViewModel.GeometryType> RecentValues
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
        #endregion

        #region Internals
        /// <summary>
        /// Backing stores read and replaced directly by the StandardValues and RecentValues
        /// properties.
        /// </summary>
        private ObservableCollection<ZENVEVEL.Interop.WireframeCircleEdgePointManagerViewModel.GeometryType> m_StandardValues;
        private ObservableCollection<ZENVEVEL.Interop.WireframeCircleEdgePointManagerViewModel.GeometryType> m_RecentValues;

        /// <summary>
        /// Native observer handle that is detached first in ReleaseObservers and disposed last in
        /// Dispose(true).
        /// </summary>
        private readonly NativeValueObserver3 m_spStandardValuesObserver;

        /// <summary>
        /// Derived classes supply how the native value at spValue becomes an entry in the given
        /// collection.
        /// </summary>
        protected abstract unsafe void AddCollectionValue(ObservableCollection<ZENVEVEL.Interop.WireframeCircleEdgePointManagerViewModel.GeometryType> collection, NativeInterop.NativeBlockNimbus* spValue);

        /// <summary>
        /// Native observer handle that is detached second in ReleaseObservers and disposed before
        /// the standard one.
        /// </summary>
        private readonly NativeValueObserver3 m_spRecentValuesObserver;

        /// <summary>
        /// Counterpart of AddCollectionValue; derived classes remove the entry for the native value
        /// from the given collection.
        /// </summary>
        protected abstract unsafe void RemoveCollectionValue(ObservableCollection<ZENVEVEL.Interop.WireframeCircleEdgePointManagerViewModel.GeometryType> collection, NativeInterop.NativeBlockNimbus* spValue);

        /// <summary>
        /// Builds the debugger text by wrapping Value's member name in braces; for example, a Value
        /// of Surface shows as {Surface}. Derived classes may override it.
        /// </summary>
        protected virtual string DebuggerDisplay
        {
            get
            {
                string result;
                string s01 = "}";
                result = Value.ToString();
                var result02 = "{" + result + s01;
                GC.KeepAlive(this);
                return result02;
            }
        }
        #endregion
    }
}
