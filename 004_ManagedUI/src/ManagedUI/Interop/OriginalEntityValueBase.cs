/*
 * Abstract editable-value view-model for an OriginalEntityMethod value. It holds the value,
 * standard and recent value lists, editor state flags and two commands. Two native observer
 * handles, one for standard values and one for recent values, are detached through Module1 and
 * reset on disposal. Subclasses supply how a native value pointer is added to or removed from a
 * collection. Dispose follows a fixed order: detach the observers, dispose the base, then dispose
 * the recent and standard observer handles.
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
    /// With nq the debugger shows the DebuggerDisplay string without quotes, for example {Keep}.
    /// </summary>
    [DebuggerDisplay("{DebuggerDisplay,nq}")]
    public abstract class OriginalEntityValueBase : ManagerHandle, IDisposable
    {

        // Variables

        private bool m_IsDisposed;
        private ICommand m_EnterKeyCommand;
        private ICommand m_DeleteCommand;
        /// <summary>
        /// Backing store for the base Value; a subclass that overrides Value with an auto-property
        /// stops using it.
        /// </summary>
        private ZENVEVEL.Interop.MeshFromEntitiesManagerViewModel.OriginalEntityMethod m_Value;
        private ObservableCollection<ZENVEVEL.Interop.MeshFromEntitiesManagerViewModel.OriginalEntityMethod> m_StandardValues;
        private ObservableCollection<ZENVEVEL.Interop.MeshFromEntitiesManagerViewModel.OriginalEntityMethod> m_RecentValues;
        /// <summary>
        /// Readonly references to the observer handles. ReleaseObservers resets them, and
        /// Dispose(true) disposes them at its very end.
        /// </summary>
        private readonly NativeValuesObserverHandle m_spStandardValuesObserver;
        private readonly NativeValuesObserverHandle m_spRecentValuesObserver;

        // Methods

        protected abstract unsafe void AddCollectionValue(ObservableCollection<ZENVEVEL.Interop.MeshFromEntitiesManagerViewModel.OriginalEntityMethod> collection, NativeInterop.OpaqueBlock106* spValue);

        /// <summary>
        /// Detaches each observer using the pointer its handle currently refers to, then resets
        /// that handle, standard before recent. The flag is set only after both detach calls
        /// succeed, so if one throws, a later call starts over from the standard observer. Once the
        /// flag is set, later calls return at once.
        /// </summary>
        private unsafe void ReleaseObservers()
        {
            if (this.m_IsDisposed)
            {
                return;
            }
            Module1.DetachOriginalEntityValuesObserver(this.m_spStandardValuesObserver.op_MemberSelection());
            this.m_spStandardValuesObserver.reset();
            Module1.DetachOriginalEntityValuesObserver(this.m_spRecentValuesObserver.op_MemberSelection());
            this.m_spRecentValuesObserver.reset();
            if (!(this.m_IsDisposed))
            {
                this.m_IsDisposed = true;
            }
        }

        /// <summary>
        /// Abstract counterpart of AddCollectionValue with the same arguments; each concrete
        /// subclass defines it.
        /// </summary>
        protected abstract unsafe void RemoveCollectionValue(ObservableCollection<ZENVEVEL.Interop.MeshFromEntitiesManagerViewModel.OriginalEntityMethod> collection, NativeInterop.OpaqueBlock106* spValue);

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

        /// <summary>
        /// Same order as the subclass's command destroyer: set the flag, clear the field, notify,
        /// then dispose the old command if it implements IDisposable.
        /// </summary>
        private void DestroyEnterKeyCommandProperty()
        {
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
        public virtual ZENVEVEL.Interop.MeshFromEntitiesManagerViewModel.OriginalEntityMethod Value
        {
            get
            {
                return this.m_Value;
            }
            // Stores the value without raising PropertyChanged and without comparing it to the old
            // value.
            set
            {
                this.m_Value = value;
            }
        }

        /// <summary>
        /// U1 marshals these booleans as a single byte when they cross to native code; the same
        /// holds for every flag below.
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
        public ObservableCollection<ZENVEVEL.Interop.MeshFromEntitiesManagerViewModel.OriginalEntityMethod> StandardValues
        {
            get
            {
                return this.m_StandardValues;
            }
            // Replaces the whole collection reference without raising PropertyChanged.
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
        public ObservableCollection<ZENVEVEL.Interop.MeshFromEntitiesManagerViewModel.OriginalEntityMethod> RecentValues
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
        /// Reads Value through the virtual property, so an override's value is shown, and wraps the
        /// enum name in braces, for example {Keep}. A value with no named member appears as its
        /// number, such as {7}.
        /// </summary>
        protected virtual string DebuggerDisplay
        {
            get
            {
                string name = ((ZENVEVEL.Interop.MeshFromEntitiesManagerViewModel.OriginalEntityMethod)(this.Value)).ToString();
                string display = ("{" + name) + "}";
                GC.KeepAlive(this);
                return display;
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Each step sits in the finally of the previous one, so the observers are released,
            // the base is disposed and both handles are disposed even if an earlier step throws.
            // The observers are detached through their handles before those handles are disposed.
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
                // Only the base runs on the finalizer path. The observer handles are managed
                // objects whose finalization order is not defined, so they are left alone here.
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
