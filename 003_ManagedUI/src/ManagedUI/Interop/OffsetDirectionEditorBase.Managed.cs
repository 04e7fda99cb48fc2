/*
 * Holds the editable state of one offset-direction field. That state is a current value, an
 * enter-key command, and plain flags for enabled, locked, syntax-error and has-value. The command
 * follows the base class's release pattern: it registers a destroyer that nulls and disposes the
 * command when the base releases its resources. Dispose runs a local hook, then hands over to the
 * base inside a finally.
 */
namespace ManagedUI.Interop
{
    public abstract class OffsetDirectionEditorBase : ManagedUI.Interop.OffsetDirectionViewModelBase, System.IDisposable
    {
        private System.Windows.Input.ICommand m_EnterKeyCommand;

        [System.ComponentModel.DisplayNameAttribute("EnterKey")]
        public System.Windows.Input.ICommand EnterKeyCommand
        {
            get
            {
                return this.m_EnterKeyCommand;
            }

            // Setting a non-null command registers a base destroyer that later assigns null here.
            // That null assignment swaps the field, raises PropertyChanged, and disposes the old
            // command if it implements IDisposable.
            private set
            {
                if (value != null)
                {
                    base.RegisterCommandDestroyer(new System.Action<System.Windows.Input.ICommand>(command => this.EnterKeyCommand = command));
                }
                System.Windows.Input.ICommand previous = this.m_EnterKeyCommand;
                if ((object)previous != (object)value)
                {
                    System.Windows.Input.ICommand old = previous;
                    this.m_EnterKeyCommand = value;
                    this.RaisePropertyChanged("EnterKeyCommand");
                    System.IDisposable disposable;
                    disposable = old as System.IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
                System.GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// Storage for Value; an override of Value, as in OffsetDirectionEditor, bypasses it.
        /// </summary>
        private ZENVEVEL.Interop.WireframeLineNormalChainManagerViewModel.OffsetDirection m_Value;

        /// <summary>
        /// Unlike the command property, setting Value raises no change notification.
        /// </summary>
        public virtual ZENVEVEL.Interop.WireframeLineNormalChainManagerViewModel.OffsetDirection Value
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
        /// These flags are plain auto-properties that raise no PropertyChanged. The one-byte
        /// marshalling attributes only shape how the bool crosses to native code.
        /// </summary>
        public bool IsEnabled
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get;
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            set;
        }

        public bool IsHardLocked
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get;
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            set;
        }

        public bool IsSoftLocked
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get;
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            set;
        }

        public bool HasSyntaxError
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get;
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            set;
        }

        public bool HasValue
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get;
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            set;
        }

        private void OnDisposing()
        {
        }

        private void OnFinalizing()
        {
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            // When disposing, the empty OnDisposing runs first, then the base in a finally so a
            // throw cannot skip its release. Otherwise only the base's false path runs.
            if (disposing)
            {
                try
                {
                    this.OnDisposing();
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
