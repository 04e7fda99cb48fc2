/*
 * Spline-modify dialog view models over the native manager. DialogCommandViewModel2 adds OK,
 * Apply, Cancel and Help commands. On the first Dispose(true) it runs their destroyers before
 * ViewModelBase8 releases the observer and the manager handle. The subclass builds two editable
 * bool view models from the manager's endpoint values and registers a destroyer for each. Disposal
 * runs from the subclass upward: its own flag, then the command destroyers, then the base release.
 */
using System;
using System.ComponentModel;
using System.Windows.Input;
using ManagedUI.Interop;

namespace ZENVEVEL.ViewModels
{
    public class DialogCommandViewModel2 : ViewModelBase8, IDisposable
    {
        /// <summary>
        /// Passes the manager straight to ViewModelBase8, which wraps it and starts observing its
        /// model before any field in this class is set.
        /// </summary>
        protected unsafe DialogCommandViewModel2(IWireframeSplineModifyManager* manager)
            : base(manager)
        {
        }

        private ICommand m_OKCommand;
        [DisplayName("OKCommand")]
        public ICommand OKCommand { get { return m_OKCommand; } }
        private void DestroyOKCommandProperty()
        {
            m_InPropertyDestroyer = true;
            var oldVal = m_OKCommand;
            m_OKCommand = null;
            // The property is nulled and announced before its old command is disposed.
            RaisePropertyChanged("OKCommand");
            if (oldVal != null && oldVal is IDisposable)
                (oldVal as IDisposable).Dispose();
            GC.KeepAlive(this);
        }
        private ICommand m_ApplyCommand;
        [DisplayName("ApplyCommand")]
        public ICommand ApplyCommand { get { return m_ApplyCommand; } }
        private void DestroyApplyCommandProperty()
        {
            m_InPropertyDestroyer = true;
            var oldVal = m_ApplyCommand;
            m_ApplyCommand = null;
            RaisePropertyChanged("ApplyCommand");
            if (oldVal != null && oldVal is IDisposable)
                (oldVal as IDisposable).Dispose();
            GC.KeepAlive(this);
        }
        private ICommand m_CancelCommand;
        [DisplayName("CancelCommand")]
        public ICommand CancelCommand { get { return m_CancelCommand; } }
        private void DestroyCancelCommandProperty()
        {
            m_InPropertyDestroyer = true;
            var oldVal = m_CancelCommand;
            m_CancelCommand = null;
            RaisePropertyChanged("CancelCommand");
            if (oldVal != null && oldVal is IDisposable)
                (oldVal as IDisposable).Dispose();
            GC.KeepAlive(this);
        }
        private ICommand m_HelpCommand;
        [DisplayName("HelpCommand")]
        public ICommand HelpCommand { get { return m_HelpCommand; } }
        private void DestroyHelpCommandProperty()
        {
            m_InPropertyDestroyer = true;
            var oldVal = m_HelpCommand;
            m_HelpCommand = null;
            RaisePropertyChanged("HelpCommand");
            if (oldVal != null && oldVal is IDisposable)
                (oldVal as IDisposable).Dispose();
            GC.KeepAlive(this);
        }

        private bool m_IsDisposed = false;
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // The guard covers only the destroyers. A second Dispose skips them but still
                    // reaches base.Dispose(true).
                    if (!m_IsDisposed)
                    {
                        m_IsDisposed = true;
                        // Each destroyer nulls only its own field, so the order of these four
                        // calls changes only the order of the notifications.
                        DestroyOKCommandProperty();
                        DestroyApplyCommandProperty();
                        DestroyCancelCommandProperty();
                        DestroyHelpCommandProperty();
                    }
                }
                finally
                {
                    // Runs in finally, so the base still releases its resources, the observer and
                    // the manager handle even if a destroyer throws.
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
                    // Finalization forwards false, and the base releases nothing on that path.
                    base.Dispose(false);
                }
            }
        }
    }

    public class WireframeSplineModifyManagerViewModel: DialogCommandViewModel2
    {
        /// <summary>
        /// The dialog's values are the manager's own: each editable view model reads and sets one,
        /// and is cleared, announced and disposed by its destroyer at release.
        /// </summary>
        public unsafe WireframeSplineModifyManagerViewModel(IWireframeSplineModifyManager* manager)
            : base(manager)
        {
            // The field is set before its destroyer is registered. Registering the same destroyer
            // again would add nothing.
            m_Endpoint1 = new EditableBoolViewModel(manager->GetEndpoint1());
            RegisterPropertyDestroyer(DestroyEndpoint1Property);
            m_Endpoint2 = new EditableBoolViewModel(manager->GetEndpoint2());
            RegisterPropertyDestroyer(DestroyEndpoint2Property);
        }

        private bool m_IsDisposed = false;
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // This level only records its own disposal, then hands on to
                    // DialogCommandViewModel2.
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
                try
                {
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }

        private EditableBoolViewModel m_Endpoint1;
        /// <summary>
        /// Null once DestroyEndpoint1Property has run; bindings learn of it through the change that
        /// destroyer raises.
        /// </summary>
        public EditableBoolViewModel Endpoint1 { get { return m_Endpoint1; } }
        private void DestroyEndpoint1Property()
        {
            m_InPropertyDestroyer = true;
            var oldVal = m_Endpoint1;
            m_Endpoint1 = null;
            RaisePropertyChanged("Endpoint1");
            // Disposed whenever it is non-null, after the Endpoint1 notification has gone out.
            if (oldVal != null)
                ((IDisposable)oldVal).Dispose();
            GC.KeepAlive(this);
        }
        private EditableBoolViewModel m_Endpoint2;
        public EditableBoolViewModel Endpoint2 { get { return m_Endpoint2; } }
        private void DestroyEndpoint2Property()
        {
            m_InPropertyDestroyer = true;
            var oldVal = m_Endpoint2;
            m_Endpoint2 = null;
            // Endpoint2 is announced as null before its old view model is disposed, just like
            // Endpoint1.
            RaisePropertyChanged("Endpoint2");
            if (oldVal != null)
                ((IDisposable)oldVal).Dispose();
            GC.KeepAlive(this);
        }
    }
}
