/*
 * Gives a dialog backed by an ISurfaceEditUVManager its OK, Apply, Cancel and Help commands, on
 * top of SurfaceEditUVViewModelBase. Each command is exposed read-only and has a private
 * destroyer. The destroyer takes the command out of its field, raises PropertyChanged for it, and
 * disposes it when it implements IDisposable. Dispose keeps a private disposed flag and always
 * forwards the same gcManaged value to the base Dispose from a finally block.
 */
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using ManagedUI.Interop;

namespace ZENVEVEL.ViewModels
{
    public class DialogViewModel4 : ManagedUI.Interop.SurfaceEditUVViewModelBase
    {
        /// <summary>
        /// Protected, so only derived dialogs such as SurfaceEditUVManagerViewModel create it,
        /// passing their manager pointer on to the base constructor.
        /// </summary>
        protected unsafe DialogViewModel4(ISurfaceEditUVManager* manager)
            : base(manager)
        {
        }

        //-----------------------------------------------------------------------
        // Properties:
        //

        [DisplayName("OKCommand")]
        public System.Windows.Input.ICommand OKCommand
        {
            get
            {
                return m_OKCommand;
            }
        }

        [DisplayName("ApplyCommand")]
        public System.Windows.Input.ICommand ApplyCommand
        {
            get
            {
                return m_ApplyCommand;
            }
        }

        [DisplayName("CancelCommand")]
        public System.Windows.Input.ICommand CancelCommand
        {
            get
            {
                return m_CancelCommand;
            }
        }

        [DisplayName("HelpCommand")]
        public System.Windows.Input.ICommand HelpCommand
        {
            get
            {
                return m_HelpCommand;
            }
        }

        //-----------------------------------------------------------------------
        // Property destroyers:
        //

        private void DestroyOKCommandProperty()
        {
            m_InPropertyDestroyer = true;
            // The command is held in a local so it can still be disposed after the field has been
            // nulled and the change raised.
            System.Windows.Input.ICommand command = m_OKCommand;
            m_OKCommand = null;
            // Raising before disposing means listeners see a null property, never one that still
            // holds a disposed command.
            RaisePropertyChanged("OKCommand");
            IDisposable disposable = command as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
        }

        private void DestroyApplyCommandProperty()
        {
            m_InPropertyDestroyer = true;
            System.Windows.Input.ICommand command = m_ApplyCommand;
            m_ApplyCommand = null;
            RaisePropertyChanged("ApplyCommand");
            IDisposable disposable = command as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
        }

        private void DestroyCancelCommandProperty()
        {
            m_InPropertyDestroyer = true;
            System.Windows.Input.ICommand command = m_CancelCommand;
            m_CancelCommand = null;
            RaisePropertyChanged("CancelCommand");
            // An ICommand that is not IDisposable gives null here and is simply dropped.
            IDisposable disposable = command as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
        }

        private void DestroyHelpCommandProperty()
        {
            m_InPropertyDestroyer = true;
            System.Windows.Input.ICommand command = m_HelpCommand;
            m_HelpCommand = null;
            RaisePropertyChanged("HelpCommand");
            IDisposable disposable = command as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
        }

        //-----------------------------------------------------------------------
        // IDisposable Members:
        //

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(
                [MarshalAs(UnmanagedType.U1)] 
                bool gcManaged
                )
        {
            // Calling Dispose() twice sets the flag only on the first call, yet base.Dispose(true)
            // still runs on both calls because it sits in the finally block.
            if (gcManaged == true)
            {
                try
                {
                    if (!m_IsDisposed)
                    {
                        m_IsDisposed = true;
                    }

                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                // This path does no work of its own and only forwards false to the base class.
                try
                {

                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }

        //-----------------------------------------------------------------------
        // Fields:
        //

        private bool m_IsDisposed;

        private System.Windows.Input.ICommand m_OKCommand;

        private System.Windows.Input.ICommand m_ApplyCommand;

        private System.Windows.Input.ICommand m_CancelCommand;

        private System.Windows.Input.ICommand m_HelpCommand;
    }
}
