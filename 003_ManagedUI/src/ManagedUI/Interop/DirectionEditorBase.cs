using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using CNCSoftware.MVVM;
using ManagedUI.Interop;
using ZENVEVEL.Interop;

namespace ManagedUI.Interop
{
    public abstract class DirectionEditorBase : NativeDirectionModelBase, IDisposable
    {
        private ICommand m_EnterKeyCommand;
        private DraftingSmartDimensionsManagerViewModel.TextDirection m_Value;

        [DisplayName("EnterKey")]
        public ICommand EnterKeyCommand
        {
            get { return m_EnterKeyCommand; }
            private set
            {
                // Registration happens on every non-null set, so teardown can call this setter
                // several times, and each later call finds the command already null and does
                // nothing.
                if (value != null)
                {
                    RegisterCommandDestroyer(command => EnterKeyCommand = command);
                }
                ICommand previous = m_EnterKeyCommand;
                if (previous != value)
                {
                    m_EnterKeyCommand = value;
                    RaisePropertyChanged("EnterKeyCommand");
                    // The command that was replaced is disposed only after the change notification
                    // has been raised.
                    IDisposable disposable = previous as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
            }
        }

        public virtual DraftingSmartDimensionsManagerViewModel.TextDirection Value
        {
            get { return m_Value; }
            set { m_Value = value; }
        }

        public bool IsEnabled { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }

        public bool IsHardLocked { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }

        public bool IsSoftLocked { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }

        public bool HasSyntaxError { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }

        public bool HasValue { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
        {
            base.Dispose(A_0);
        }
    }
}
