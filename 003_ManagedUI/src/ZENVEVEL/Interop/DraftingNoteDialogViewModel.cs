/*
 * A dialog view model over a drafting note manager that adds OK, Apply, Cancel and Help command
 * slots to DraftingNoteViewModelBase. The constructor is protected, so instances come from a
 * derived class. The commands are plain fields: assigning one raises no PropertyChanged and
 * registers no destroyer. As a result the base teardown neither clears nor disposes them.
 */
namespace ZENVEVEL.Interop
{
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Linq;
    using global::System.Text;
    using global::System.Threading.Tasks;
    using global::System.Windows.Input;

    public class DraftingNoteDialogViewModel : ManagedUI.Interop.DraftingNoteViewModelBase, IDisposable
    {
        protected unsafe DraftingNoteDialogViewModel(global::IDraftingNoteManager* manager)
            : base(manager)
        {
        }

        #region Commands
        private ICommand m_OKCommand;
        /// <summary>
        /// A binding reads this only when it binds or refreshes, because the setter sends no change
        /// notification.
        /// </summary>
        public ICommand OKCommand
        {
            get
            {
                return m_OKCommand;
            }
            set
            {
                m_OKCommand = value;
            }
        }
        private ICommand m_ApplyCommand;
        public ICommand ApplyCommand
        {
            get
            {
                return m_ApplyCommand;
            }
            set
            {
                m_ApplyCommand = value;
            }
        }
        private ICommand m_CancelCommand;
        public ICommand CancelCommand
        {
            get
            {
                return m_CancelCommand;
            }
            set
            {
                m_CancelCommand = value;
            }
        }
        private ICommand m_HelpCommand;
        public ICommand HelpCommand
        {
            get
            {
                return m_HelpCommand;
            }
            set
            {
                m_HelpCommand = value;
            }
        }
        #endregion

        /// <summary>
        /// Adds nothing; the base disposal releases the setters, the observer and the manager
        /// handle.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }
    }
}
