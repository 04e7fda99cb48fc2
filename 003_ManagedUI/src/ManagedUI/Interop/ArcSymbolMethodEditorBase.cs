/*
 * Abstract editor layer over ArcSymbolMethodViewModelBase. It adds an EnterKey command with the
 * same register, replace and dispose pattern as the other command properties, a virtual enum Value
 * backed by a field, and state flags for binding. Disposal passes straight to the base class,
 * which clears commands and releases the native handles.
 */
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using ZENVEVEL.Interop;

namespace ManagedUI.Interop
{
    public abstract class ArcSymbolMethodEditorBase : ArcSymbolMethodViewModelBase, IDisposable
    {
        /// <summary>
        /// Holds the current EnterKey command. DestroyBindings sets this to null through the
        /// registered setter.
        /// </summary>
        private ICommand m_EnterKeyCommand;
        private DraftingSmartDimensionsManagerViewModel.ArcSymbolMethod m_Value;

        [DisplayName("EnterKey")]
        public ICommand EnterKeyCommand
        {
            get => m_EnterKeyCommand;
            private set
            {
                // Registration happens on every non-null set, even if the same command is assigned
                // again. Assigning null never registers anything.
                if (value != null)
                    RegisterCommandDestroyer(new Action<ICommand>(command => EnterKeyCommand = command));
                ICommand enterKeyCommand = m_EnterKeyCommand;
                if (enterKeyCommand == value)
                    return;
                // The old command is kept so it can be disposed after listeners have been told
                // about the new one.
                ICommand commandToDispose = enterKeyCommand;
                m_EnterKeyCommand = value;
                RaisePropertyChanged("EnterKeyCommand");
                (commandToDispose as IDisposable)?.Dispose();
            }
        }

        /// <summary>
        /// The default storage is m_Value. Derived editors override this property and may bypass
        /// the field.
        /// </summary>
        public virtual DraftingSmartDimensionsManagerViewModel.ArcSymbolMethod Value
        {
            get => m_Value;
            set => m_Value = value;
        }

        /// <summary>
        /// These flags are plain auto-properties: setting them raises no PropertyChanged, so
        /// bindings see changes only when they re-read the property.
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
            // The try blocks are empty, so the finally blocks only forward the same disposing flag
            // to the base.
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
