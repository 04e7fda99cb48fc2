/*
 * Adds OK, Apply, Cancel and Help command slots to the chamfer entities view model for dialogs,
 * and passes disposal on to the base class. The command properties are plain fields: setting one
 * raises no PropertyChanged and registers no destroyer. The base teardown therefore neither nulls
 * nor disposes them.
 */
namespace ZENVEVEL.Interop
{
    using ManagedUI.Interop;
    using System;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using System.Windows.Input;

    public class DialogViewModelBase5 : ManagedUI.Interop.ChamferEntitiesNativeViewModel, IDisposable
    {
        #region Private data members
        private ICommand m_OKCommand;
        private ICommand m_ApplyCommand;
        private ICommand m_CancelCommand;
        private ICommand m_HelpCommand;
        #endregion

        /// <summary>
        /// Passes the manager pointer straight to the base, which wraps it in a handle disposed
        /// with this view model.
        /// </summary>
        protected unsafe DialogViewModelBase5(global::IWireframeChamferEntitiesManager* manager)
            : base(manager)
        {
        }

        #region ICommand Properties
        public ICommand OKCommand { get { return m_OKCommand; } set { m_OKCommand = value; } }
        public ICommand ApplyCommand { get { return m_ApplyCommand; } set { m_ApplyCommand = value; } }
        public ICommand CancelCommand { get { return m_CancelCommand; } set { m_CancelCommand = value; } }
        public ICommand HelpCommand { get { return m_HelpCommand; } set { m_HelpCommand = value; } }
        #endregion
        #region IDisposable implementation
        [HandleProcessCorruptedStateExceptions()]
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
                try
                {
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
        #endregion
    }
}
