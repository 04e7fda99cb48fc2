/*
 * Adds an Enter-key command property, a stored geometry type value and five boolean state flags to
 * the geometry view model. The command setter ties into the base release path. Assigning a
 * non-null command registers a setter that the base later calls with null, and that call swaps the
 * command out, raises PropertyChanged and disposes the old one. Disposal adds no steps of its own
 * and passes straight to the base.
 */
using System;
using System.ComponentModel;
using System.Windows.Input;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Permissions;

namespace ManagedUI.Interop
{
    public abstract class EditableItemViewModelBase : ManagedUI.Interop.EditableGeometryModelBase, System.IDisposable
    {
        private ICommand m_EnterKeyCommand;

        /// <summary>
        /// Backing store for Value; an override of Value may bypass it entirely.
        /// </summary>
        private ZENVEVEL.Interop.SurfaceOverflowUVManagerViewModel.GeometryType m_Value;

        protected unsafe EditableItemViewModelBase(ISurfaceOverflowUVManager.IEditableGeometryType* value)
            : base(value)
        {
        }

        [DisplayName("EnterKey")]
        public ICommand EnterKeyCommand
        {
            get
            {
                return m_EnterKeyCommand;
            }
            private set
            {
                // Only a non-null assignment registers, so the destroyer's own null assignment
                // adds no further registration.
                if (value != null)
                {
                    RegisterCommandDestroyer(command => EnterKeyCommand = command);
                }
                ICommand current = m_EnterKeyCommand;
                // The comparison is by reference: assigning the same command again raises nothing
                // and disposes nothing.
                if (current != value)
                {
                    {
                        ICommand commandToDispose = current;
                        m_EnterKeyCommand = value;
                        // Notification comes before disposal, so listeners move to the new command
                        // before the old one is disposed.
                        RaisePropertyChanged("EnterKeyCommand");
                        var disposable = commandToDispose as IDisposable;
                        if (disposable != null)
                        {
                            disposable.Dispose();
                        }
                    }
                }
            }
        }

        public virtual ZENVEVEL.Interop.SurfaceOverflowUVManagerViewModel.GeometryType Value
        {
            get
            {
                {
                    return m_Value;
                }
            }
            set
            {
                // Stored without raising PropertyChanged, so bound clients see the change only on
                // a later refresh.
                m_Value = value;
            }
        }

        public bool IsEnabled
        {
            // MarshalAs U1 marshals this flag, and the four that follow, as a single byte.
            [return: MarshalAs(UnmanagedType.U1)] get;
            [param: MarshalAs(UnmanagedType.U1)] set;
        }

        public bool IsHardLocked
        {
            [return: MarshalAs(UnmanagedType.U1)] get;
            [param: MarshalAs(UnmanagedType.U1)] set;
        }

        public bool IsSoftLocked
        {
            [return: MarshalAs(UnmanagedType.U1)] get;
            [param: MarshalAs(UnmanagedType.U1)] set;
        }

        public bool HasSyntaxError
        {
            [return: MarshalAs(UnmanagedType.U1)] get;
            [param: MarshalAs(UnmanagedType.U1)] set;
        }

        public bool HasValue
        {
            [return: MarshalAs(UnmanagedType.U1)] get;
            [param: MarshalAs(UnmanagedType.U1)] set;
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try {
                } finally {
                    // The try block is empty, so this only forwards to the base with disposing
                    // true.
                    base.Dispose(true);
                }
            }
            else
            {
                try {
                } finally {
                    // The base does nothing for disposing false.
                    base.Dispose(false);
                }
            }
        }
    }
}
