/*
 * Abstract base for editors of a sync-method value. It adds an Enter-key command, a stored value
 * and state flags to the native view model. The command property registers a clearing setter with
 * the view model, raises PropertyChanged on change and disposes the command it replaces. Value and
 * the flags are plain storage that send no notifications. Dispose passes straight through to the
 * view model.
 */
using static ISurfaceRuledLoftedManager;
using ZENVEVEL.Interop;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using CNCSoftware.MVVM;
using NativeLayouts;

namespace ManagedUI.Interop
{
    public abstract class SyncMethodEditorBase : SyncMethodNativeViewModel, IDisposable
    {
        private ICommand m_EnterKeyCommand;
        /// <summary>
        /// This field backs Value unless a derived class overrides Value with its own storage.
        /// </summary>
        private ZENVEVEL.ViewModels.SurfaceRuledLoftedManagerViewModel.SyncMethod m_hValue;

        [DisplayName("EnterKey")]
        public ICommand EnterKeyCommand
        {
            get
            {
                return m_EnterKeyCommand;
            }
            private set
            {
                // Only non-null values register, so the teardown call with null passes through
                // without adding another destroyer.
                if (value != null)
                    RegisterCommandDestroyer(cmd => EnterKeyCommand = cmd);
                ICommand command = m_EnterKeyCommand;
                if (command != value)
                {
                    m_EnterKeyCommand = value;
                    RaisePropertyChanged(nameof(EnterKeyCommand));
                    // The replaced command is disposed after listeners have seen the new value, so
                    // a binding never reads a disposed command.
                    if (command as IDisposable != null)
                        ((IDisposable) command).Dispose();
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// The setter raises no PropertyChanged, so bound views are not told when the value
        /// changes.
        /// </summary>
        public virtual ZENVEVEL.ViewModels.SurfaceRuledLoftedManagerViewModel.SyncMethod Value
        {
            get
            {
                return m_hValue;
            }
            set
            {
                m_hValue = value;
            }
        }

        /// <summary>
        /// These flags are plain auto-properties with no change notification; U1 marshals each one
        /// as a single byte.
        /// </summary>
        public bool IsEnabled { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }

        public bool IsHardLocked { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }

        public bool IsSoftLocked { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }

        public bool HasSyntaxError { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }

        public bool HasValue { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Both branches only forward the flag to the view model.
            if (disposing)
            {
                try
                {
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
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
