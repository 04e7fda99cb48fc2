/*
 * Abstract editor layer over HvpModeViewModelBase. It passes the native model pointer to the base
 * and adds an EnterKey command that registers for teardown and disposes the command it replaces.
 * It also adds a virtual enum Value backed by a field, and state flags that are plain
 * auto-properties. Disposal only forwards to the base class.
 */
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using ZENVEVEL.Interop;

namespace ManagedUI.Interop
{
    public abstract class HvpModeEditorBase : HvpModeViewModelBase, IDisposable
    {
        private ICommand m_EnterKeyCommand;
        private DraftingSmartDimensionsManagerViewModel.HvpMode m_Value;

        /// <summary>
        /// The pointer goes straight to HvpModeViewModelBase, which wraps it in a handle and starts
        /// observing its Value model.
        /// </summary>
        protected unsafe HvpModeEditorBase(IDraftingSmartDimensionsManager.IEditableHvpMode* value)
            : base(value)
        {
        }

        [DisplayName("EnterKey")]
        public ICommand EnterKeyCommand
        {
            get => m_EnterKeyCommand;
            private set
            {
                // Registration happens on every non-null set. Assigning null, as teardown does,
                // registers nothing.
                if (value != null)
                    RegisterCommandDestroyer(new Action<ICommand>(command => EnterKeyCommand = command));
                ICommand enterKeyCommand = m_EnterKeyCommand;
                if (enterKeyCommand == value)
                    return;
                // The replaced command is disposed only after PropertyChanged has reported the new
                // one.
                ICommand commandToDispose = enterKeyCommand;
                m_EnterKeyCommand = value;
                RaisePropertyChanged("EnterKeyCommand");
                (commandToDispose as IDisposable)?.Dispose();
            }
        }

        /// <summary>
        /// This default stores to m_Value. HvpModeEditor overrides it to go to the native model
        /// instead, which leaves this field unused there.
        /// </summary>
        public virtual DraftingSmartDimensionsManagerViewModel.HvpMode Value
        {
            get => m_Value;
            set => m_Value = value;
        }

        /// <summary>
        /// Setting these flags raises no change notification.
        /// </summary>
        public bool IsEnabled { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }

        public bool IsHardLocked { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }

        public bool IsSoftLocked { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }

        public bool HasSyntaxError { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }

        public bool HasValue { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(
          [MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // The empty try blocks leave the finally as the only work: forwarding the same flag to
            // the base.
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
