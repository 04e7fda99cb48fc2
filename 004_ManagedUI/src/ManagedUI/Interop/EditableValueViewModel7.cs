/*
 * Holds the editable state of one GeometryType value for binding: the value itself, enable, lock
 * and error flags, and lists of standard and recent values with native observers behind them.
 * Subclasses supply how native values enter and leave those lists through the two abstract
 * methods. Teardown runs in one order: the observers are deregistered and reset, the
 * ValidatedNativeViewModelBase chain is disposed, and then the two observer handles are disposed.
 * The debugger shows an instance as its value in braces.
 */
namespace ManagedUI.Interop
{
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Collections.ObjectModel;
    using global::System.ComponentModel;
    using global::System.Diagnostics;
    using global::System.Runtime;
    using global::System.Runtime.ExceptionServices;
    using global::System.Runtime.InteropServices;
    using global::System.Runtime.InteropServices.ComTypes;
    using global::System.Windows.Input;
    
    /// <summary>Provides a base class for editable value models.</summary>
    [DebuggerDisplay("{DebuggerDisplay,nq}")]
    public abstract class EditableValueViewModel7 : ValidatedNativeViewModelBase, IDisposable
    {
        /// <summary>
        /// Guards _InitializeComponent so the observers are deregistered at most once, even if
        /// Dispose(true) is called again.
        /// </summary>
        private bool m_IsDisposed;
        
        private ICommand m_EnterKeyCommand;
        
        private ICommand m_DeleteCommand;
        
        private ZENVEVEL.Interop.SurfaceFenceManagerViewModel.GeometryType m_Value;
        
        private ObservableCollection<ZENVEVEL.Interop.SurfaceFenceManagerViewModel.GeometryType> m_StandardValues;
        
        private ObservableCollection<ZENVEVEL.Interop.SurfaceFenceManagerViewModel.GeometryType> m_RecentValues;
        
        /// <summary>
        /// Handle to the native observer of the standard values. Dispose passes it to
        /// Module1.DeregisterObserverProxy, resets it, and later disposes it.
        /// </summary>
        private readonly unsafe NativeObserverHandle9 m_spStandardValuesObserver;
        
        private readonly unsafe NativeObserverHandle9 m_spRecentValuesObserver;
        
        /// <summary>Method to add a value to a collection.</summary>
        protected abstract unsafe void AddCollectionValue(ObservableCollection<ZENVEVEL.Interop.SurfaceFenceManagerViewModel.GeometryType> collection, NativeInterop.OpaqueBlock118* spValue);
        
        /// <summary>Method to remove a value from a collection.</summary>
        protected abstract unsafe void RemoveCollectionValue(ObservableCollection<ZENVEVEL.Interop.SurfaceFenceManagerViewModel.GeometryType> collection, NativeInterop.OpaqueBlock118* spValue);
        
        /// <summary>
        /// Once the flag is set, the early return makes any later call a no-op. For each observer,
        /// the pointer is read through the handle and deregistered before the handle is reset, so
        /// deregistration still sees what the handle held. The flag is set at the end, so a throw
        /// partway through leaves it false.
        /// </summary>
        private unsafe void _InitializeComponent()
        {
            if (this.m_IsDisposed)
            {
                return;
            }
            NativeObserverHandle9 spStandardValuesObserver = this.m_spStandardValuesObserver;
            Module1.DeregisterObserverProxy(spStandardValuesObserver.op_MemberSelection());
            this.m_spStandardValuesObserver.reset();
            NativeObserverHandle9 spRecentValuesObserver = this.m_spRecentValuesObserver;
            Module1.DeregisterObserverProxy(spRecentValuesObserver.op_MemberSelection());
            this.m_spRecentValuesObserver.reset();
            if (!this.m_IsDisposed)
            {
                this.m_IsDisposed = true;
            }
        }
        
        private void InitializeComponent()
        {}
        
        [Category("EditableValue")]
        [DisplayName("EnterKeyCommand")]
        public ICommand EnterKeyCommand
        {
            get
            {
                return this.m_EnterKeyCommand;
            }
        }
        
        /// <summary>Removes the binding for property.</summary>
        private void DestroyEnterKeyCommandProperty()
        {
            // Same sequence as the other destroyers: flag, clear, notify, then dispose the old
            // command if it is IDisposable, so listeners never re-read a disposed command.
            this.m_InPropertyDestroyer = true;
            ICommand prevValue_Local = this.m_EnterKeyCommand;
            this.m_EnterKeyCommand = null;
            this.RaisePropertyChanged("EnterKeyCommand");
            global::System.IDisposable removeReferenceResult_Dest_1 = prevValue_Local as global::System.IDisposable;
            if ((removeReferenceResult_Dest_1 != null))
            {
                removeReferenceResult_Dest_1.Dispose();
            }
            global::System.GC.KeepAlive(this);
        }
        
        [DisplayName("DeleteCommand")]
        [Category("EditableValue")]
        public ICommand DeleteCommand
        {
            get
            {
                return this.m_DeleteCommand;
            }
        }
        
        /// <summary>
        /// The accessors only move m_Value and raise no PropertyChanged. A subclass that overrides
        /// Value, as AssignableValueViewModel3 does, bypasses m_Value entirely.
        /// </summary>
        [Category("EditableValue")]
        public virtual ZENVEVEL.Interop.SurfaceFenceManagerViewModel.GeometryType Value
        {
            get
            {
                return this.m_Value;
            }
            set
            {
                this.m_Value = value;
            }
        }
        
        /// <summary>
        /// MarshalAs(U1) makes this bool cross to native code as a single byte, not the four-byte
        /// Win32 BOOL used by default. The same holds for every flag below. The setter only stores
        /// the value.
        /// </summary>
        [Category("EditableValue")]
        public System.Boolean IsEnabled
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get;
            [param: MarshalAs(UnmanagedType.U1)]
            set;
        }
        
        [Category("EditableValue")]
        public System.Boolean IsReadOnly
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get;
            [param: MarshalAs(UnmanagedType.U1)]
            set;
        }
        
        [Category("EditableValue")]
        public System.Boolean IsHardLocked
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get;
            [param: MarshalAs(UnmanagedType.U1)]
            set;
        }
        
        [Category("EditableValue")]
        public System.Boolean IsSoftLocked
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get;
            [param: MarshalAs(UnmanagedType.U1)]
            set;
        }
        
        [Category("EditableValue")]
        public System.Boolean HasSyntaxError
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get;
            [param: MarshalAs(UnmanagedType.U1)]
            set;
        }
        
        [Category("EditableValue")]
        public System.Boolean HasValue
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get;
            [param: MarshalAs(UnmanagedType.U1)]
            set;
        }
        
        /// <summary>
        /// The setter replaces the collection reference without raising PropertyChanged;
        /// RecentValues below behaves the same way.
        /// </summary>
        [Category("EditableValue")]
        public ObservableCollection<ZENVEVEL.Interop.SurfaceFenceManagerViewModel.GeometryType> StandardValues
        {
            get
            {
                return this.m_StandardValues;
            }
            set
            {
                this.m_StandardValues = value;
            }
        }
        
        [Category("EditableValue")]
        public System.Boolean UseRecentValues
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get;
            [param: MarshalAs(UnmanagedType.U1)]
            set;
        }
        
        [Category("EditableValue")]
        public System.Boolean CanRemoveRecentValues
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get;
            [param: MarshalAs(UnmanagedType.U1)]
            set;
        }
        
        [Category("EditableValue")]
        public ObservableCollection<ZENVEVEL.Interop.SurfaceFenceManagerViewModel.GeometryType> RecentValues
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
        /// Builds "{" + Value + "}" through the possibly overridden Value. For GeometryType.Surface
        /// this gives "{Surface}", which the nq option in DebuggerDisplay shows without quotes. A
        /// value with no enum name prints as its number, for example "{7}".
        /// </summary>
        protected virtual string DebuggerDisplay
        {
            get
            {
                string fabricatedReturnValue_Local;
                try
                {
                    System.String text_Local = "}";
                    System.String text_Local2 = this.Value.ToString();
                    fabricatedReturnValue_Local = string.Concat(string.Concat("{", text_Local2), text_Local);
                }
                finally
                {
                    global::System.GC.KeepAlive(this);
                }
                return fabricatedReturnValue_Local;
            }
        }
        
        /// <summary>
        /// The nested finally blocks fix the order of teardown. Observers are deregistered and
        /// reset, then base.Dispose(true) destroys expressions and releases the base handles, then
        /// the recent-values handle is disposed, then the standard-values handle. Each step still
        /// runs if an earlier one throws.
        /// </summary>
        [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
        protected override void Dispose(bool Valid0)
        {
            if (Valid0)
            {
                try
                {
                    this._InitializeComponent();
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
                            ((global::System.IDisposable)this.m_spRecentValuesObserver).Dispose();
                        }
                        finally
                        {
                            ((global::System.IDisposable)this.m_spStandardValuesObserver).Dispose();
                        }
                    }
                }
            }
            else
            {
                // On the finalization path nothing is released at this level; only
                // base.Dispose(false) is called.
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
