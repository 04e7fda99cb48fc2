/*
 * Holds one spacing-method value for the line-normal chain dialog, together with an enter-key
 * command. The value is a stored auto-property that subclasses may override to route elsewhere.
 * The command goes through a setter that notifies listeners and disposes the command it replaces.
 * Disposal passes the flag unchanged to the base.
 */
using CNCSoftware.MVVM;
using System;
using System.Windows.Input;
using System.ComponentModel;
using ManagedUI.Interop;
using MCCoreBase.Interop;
using MCCoreBase.Interop.Chaining;
using System.Windows;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using ZENVEVEL.Interop;


namespace ManagedUI.Interop
{
    public abstract class LineNormalChainSpacingMethodValueBase : SpacingMethodViewModelBase, IDisposable
    {
        private ICommand m_EnterKeyCommand;

        protected unsafe LineNormalChainSpacingMethodValueBase(IWireframeLineNormalChainManager.IEditableSpacingMethod* value)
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
                // A non-null command registers a callback that lets the base assign the property
                // later. That assignment re-enters this setter, so the command it replaces is
                // disposed here.
                if (null != value)
                    RegisterCommandDestroyer(command => EnterKeyCommand = command);

                if (m_EnterKeyCommand != value)
                {
                    IDisposable previousCommand = m_EnterKeyCommand as IDisposable;
                    m_EnterKeyCommand = value;
                    RaisePropertyChanged("EnterKeyCommand");
                    // The old command is disposed only after the field holds the new one and
                    // listeners are told, so handlers run by the notice read the new command.
                    if (null != previousCommand)
                        previousCommand.Dispose();
                }

                // Keeps this object reachable until the setter ends, so its finalizer cannot start
                // mid-call.
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Virtual: here it is just a stored field, but an override can read and write a native
        /// value instead.
        /// </summary>
        public virtual WireframeLineNormalChainManagerViewModel.SpacingMethod Value { get; set; }

        public bool IsEnabled { get; set; }

        public bool IsHardLocked { get; set; }

        public bool IsSoftLocked { get; set; }

        public bool HasSyntaxError { get; set; }

        public bool HasValue { get; set; }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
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
                base.Dispose(false);
            }
        }
    }
}
