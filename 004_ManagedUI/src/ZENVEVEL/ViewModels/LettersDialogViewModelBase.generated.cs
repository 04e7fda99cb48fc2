/*
 * Adds the dialog's OK, Apply, Cancel and Help command properties on top of
 * LettersNativeViewModelBase. Each has a destroyer that clears the field, raises PropertyChanged
 * and disposes the old command if it is IDisposable. The constructor only passes the manager to
 * the base, which sets up the handle and the model observer; it assigns none of the command
 * fields. Dispose records this level as disposed and then always calls the base.
 */
using System;
using System.ComponentModel;
using System.Runtime;
using System.Runtime.InteropServices;
using System.Windows.Input;
using ManagedUI.Interop;
using RENRANIX.Translation;
using ZENVEVEL.ViewModels;
using static ManagedUI.Interop.Extensions;
using static RENRANIX.Translation.NativeConverterHelpers;

namespace ZENVEVEL.ViewModels
{
    public class LettersDialogViewModelBase : LettersNativeViewModelBase, IDisposable
    {
        private bool m_IsDisposed;

        /// <summary>
        /// The manager goes straight to the base, which wraps it and starts observing its Model
        /// before any derived constructor body runs.
        /// </summary>
        protected unsafe LettersDialogViewModelBase(IWireframeCreateLettersManager* manager)
            : base(manager)
        {
        }

        #region OKCommand

        private ICommand m_OKCommand;

        [DisplayName("OKCommand")]
        public ICommand OKCommand
        {
            get
            {
                // Returns null until a command is stored in the field, and again after its
                // destroyer runs.
                return m_OKCommand;
            }
        }

        private void DestroyOKCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand oldValue = m_OKCommand;
            // The field is nulled before the notice, so a binding that re-reads OKCommand gets
            // null rather than a command that is about to be disposed.
            m_OKCommand = null;
            RaisePropertyChanged("OKCommand");

            // Only a command that implements IDisposable is released; a plain ICommand is left to
            // the garbage collector.
            var disposable = oldValue as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }

            GC.KeepAlive(this);
        }

        #endregion

        #region ApplyCommand

        private ICommand m_ApplyCommand;

        [DisplayName("ApplyCommand")]
        public ICommand ApplyCommand
        {
            get
            {
                return m_ApplyCommand;
            }
        }

        private void DestroyApplyCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand oldValue = m_ApplyCommand;
            m_ApplyCommand = null;
            // The notice uses the name ApplyCommand, matching the property and its DisplayName, so
            // bindings on that path update.
            RaisePropertyChanged("ApplyCommand");

            var disposable = oldValue as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }

            GC.KeepAlive(this);
        }

        #endregion

        #region CancelCommand

        private ICommand m_CancelCommand;

        [DisplayName("CancelCommand")]
        public ICommand CancelCommand
        {
            get
            {
                return m_CancelCommand;
            }
        }

        private void DestroyCancelCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand oldValue = m_CancelCommand;
            m_CancelCommand = null;
            RaisePropertyChanged("CancelCommand");

            var disposable = oldValue as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }

            GC.KeepAlive(this);
        }

        #endregion

        #region HelpCommand

        private ICommand m_HelpCommand;

        [DisplayName("HelpCommand")]
        public ICommand HelpCommand
        {
            get
            {
                return m_HelpCommand;
            }
        }

        private void DestroyHelpCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand oldValue = m_HelpCommand;
            m_HelpCommand = null;
            RaisePropertyChanged("HelpCommand");

            var disposable = oldValue as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }

            GC.KeepAlive(this);
        }

        #endregion

        [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // The flag is set on the first call; repeated Dispose calls skip it but still
                    // reach base.Dispose(true).
                    if (!m_IsDisposed)
                    {
                        m_IsDisposed = true;
                    }
                }
                finally
                {
                    // The base runs ReleaseResources, then disposes the observer and the native
                    // handle, in that order.
                    base.Dispose(true);
                }
            }
            else
            {
                try
                { }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    }
}
