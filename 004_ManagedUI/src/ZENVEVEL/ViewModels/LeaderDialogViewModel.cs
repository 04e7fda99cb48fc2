/*
 * Leader dialog view model built on LeaderModelViewModelBase with the native leader manager. It
 * exposes the OK, Apply, Cancel and Help commands as read-only properties. The constructor passes
 * the manager pointer to the base constructor and then calls CreateValues with the same pointer.
 * Teardown mirrors the cross hatch dialog: each Destroy method nulls one command, raises
 * PropertyChanged and disposes the old command when it can. Dispose sets this level's flag and
 * then always calls the base, which releases the leader observer and manager handles.
 */
namespace ZENVEVEL.ViewModels
{

    using ManagedUI.Interop;
    using System;
    using System.ComponentModel;
    using System.Runtime.ExceptionServices;
    using System.Windows.Input;


    /// <summary>Dialog view model over the drafting leader manager offering OK, Apply, Cancel and Help commands.</summary>
    public partial class LeaderDialogViewModel : LeaderModelViewModelBase, IDisposable
    {

        #region Fields

        /// <summary>Stores whether or not the object has been disposed.</summary>
        private Boolean m_IsDisposed;

        private ICommand m_OKCommand;

        private ICommand m_ApplyCommand;

        private ICommand m_CancelCommand;

        private ICommand m_HelpCommand;

        #endregion

        #region Constructors

        /// <summary>
        /// The dialog's values are the manager's own: each editable view model reads and sets one.
        /// </summary>
        public unsafe LeaderDialogViewModel(IDraftingLeaderManager* manager)
            : base(manager)
        {
            // Runs after the base constructor has finished, as C# orders constructor initializers,
            // so CreateValues sees a fully constructed base.
            CreateValues(manager);
        }

        #endregion

        #region Properties

        [DisplayName("OKCommand")]
        public ICommand OKCommand
        {
            get { return this.m_OKCommand; }
        }

        [DisplayName("ApplyCommand")]
        public ICommand ApplyCommand
        {
            get { return this.m_ApplyCommand; }
        }

        [DisplayName("CancelCommand")]
        public ICommand CancelCommand
        {
            get { return this.m_CancelCommand; }
        }

        [DisplayName("HelpCommand")]
        public ICommand HelpCommand
        {
            get { return this.m_HelpCommand; }
        }

        #endregion

        #region Methods

        /// <summary>Tears down this instance and its resources.</summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(Boolean disposing)
        {
            if(disposing)
            {
                try
                {
                    // Guards only the flag; the base call below runs on every Dispose(true).
                    if(m_IsDisposed == false)
                    {
                        m_IsDisposed = true;
                    }
                }
                finally
                {
                    // Runs in finally, so the leader observer and manager handles are released
                    // even if the step above throws.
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
                    // Finalizer path; the base does nothing further when disposing is false.
                    base.Dispose(false);
                }
            }
        }

        private void DestroyOKCommandProperty()
        {
            // Flags the teardown before the field changes.
            m_InPropertyDestroyer = true;
            ICommand oldValue = m_OKCommand;
            m_OKCommand = null;

            // Listeners see the property go null before the old command is disposed.
            this.RaisePropertyChanged("OKCommand");

            // Only commands implementing IDisposable are disposed; others are simply released from
            // the field.
            IDisposable disposable = oldValue as IDisposable;
            if(disposable != null)
            {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
        }

        private void DestroyApplyCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand oldValue = m_ApplyCommand;
            m_ApplyCommand = null;

            this.RaisePropertyChanged("ApplyCommand");

            IDisposable disposable = oldValue as IDisposable;
            if(disposable != null)
            {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
        }

        private void DestroyCancelCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand oldValue = m_CancelCommand;
            m_CancelCommand = null;

            this.RaisePropertyChanged("CancelCommand");

            IDisposable disposable = oldValue as IDisposable;
            if(disposable != null)
            {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Same steps for the Help command.
        /// </summary>
        private void DestroyHelpCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand oldValue = m_HelpCommand;
            m_HelpCommand = null;

            this.RaisePropertyChanged("HelpCommand");

            IDisposable disposable = oldValue as IDisposable;
            if(disposable != null)
            {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
        }

        #endregion

    }

}
