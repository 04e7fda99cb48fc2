/*
 * Base for dialog view models built on one surface edit manager. It passes the manager together
 * with the address of its Model member to ManagedViewModelBase, so the observer watches this
 * manager's own model. It also stores four dialog button commands as plain fields. Disposal is
 * left entirely to the base class.
 */
using System;
using System.Runtime.InteropServices;
using ZENVEVEL.Interop;
using ManagedUI.Interop;

namespace ZENVEVEL.Interop 
{
    /// <summary>
    /// ViewModel standing proxy.
    /// </summary>
    public class DialogViewModelBase2 : ManagedUI.Interop.ManagedViewModelBase, System.IDisposable
    {
        #region Constructors, Destructors, and Initalization functions

        /// <summary>
        /// &amp;manager-&gt;Model points inside the manager object. The observed model therefore
        /// lives exactly as long as the manager does.
        /// </summary>
        protected unsafe DialogViewModelBase2(ISurfaceEditManager* manager)
            : base(manager, &manager->Model)
        {
        }

        protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {            
            // Only forwards the call. The command fields below are not cleared or disposed here.
            base.Dispose(disposing);
        }
        #endregion
        #region Private Member Variables

        /// <summary>
        /// Plain storage: assigning a command raises no PropertyChanged, so a binding only sees a
        /// new value when it reads the property again.
        /// </summary>
        System.Windows.Input.ICommand m_OKCommand;
        System.Windows.Input.ICommand m_ApplyCommand;
        System.Windows.Input.ICommand m_CancelCommand;
        System.Windows.Input.ICommand m_HelpCommand;
        #endregion

        public System.Windows.Input.ICommand OKCommand
        {
            get { return m_OKCommand; }
            set
            {
                m_OKCommand = value;
            }
        }
        public System.Windows.Input.ICommand ApplyCommand
        {
            get { return m_ApplyCommand; }
            set
            {
                m_ApplyCommand = value;
            }
        }
        public System.Windows.Input.ICommand CancelCommand
        {
            get { return m_CancelCommand; }
            set
            {
                m_CancelCommand = value;
            }
        }
        public System.Windows.Input.ICommand HelpCommand
        {
            get { return m_HelpCommand; }
            set
            {
                m_HelpCommand = value;
            }
        }
    }
}
