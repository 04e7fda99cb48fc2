using System;
using System.Runtime.ExceptionServices;
using System.Windows.Input;
using ManagedUI.Interop;

namespace ZENVEVEL.Interop
{
    /// <summary>
    /// Represents a dialog view model with OK, Apply, Cancel and Help commands.
    /// </summary>
    public class DialogViewModel13 : CurveSliceNativeViewModel, IDisposable
    {
        #region Properties

        /// <summary>
        /// The OK <see cref="ICommand"/>.
        /// </summary>
        private ICommand m_OKCommand = null;

        /// <summary>
        /// The Apply <see cref="ICommand"/>.
        /// </summary>
        private ICommand m_ApplyCommand = null;

        /// <summary>
        /// The Cancel <see cref="ICommand"/>.
        /// </summary>
        private ICommand m_CancelCommand = null;

        /// <summary>
        /// The Help <see cref="ICommand"/>.
        /// </summary>
        private ICommand m_HelpCommand = null;

        /// <summary>
        /// Gets or sets the OK <see cref="ICommand"/>.
        /// </summary>
        public ICommand OKCommand
        {
            get { return m_OKCommand; }
            // Unlike the subclass commands, these are plain fields: no change notification, no
            // destroyer registration and no disposal on replacement.
            set { m_OKCommand = value; }
        }//OKCommand

        /// <summary>
        /// Gets or sets the Apply <see cref="ICommand"/>.
        /// </summary>
        public ICommand ApplyCommand
        {
            get { return m_ApplyCommand; }
            set { m_ApplyCommand = value; }
        }//ApplyCommand

        /// <summary>
        /// Gets or sets the Cancel <see cref="ICommand"/>.
        /// </summary>
        public ICommand CancelCommand
        {
            get { return m_CancelCommand; }
            set { m_CancelCommand = value; }
        }//CancelCommand

        /// <summary>
        /// Gets or sets the Help <see cref="ICommand"/>.
        /// </summary>
        public ICommand HelpCommand
        {
            get { return m_HelpCommand; }
            set { m_HelpCommand = value; }
        }//HelpCommand

        #endregion


        #region Constructor(s)

        protected unsafe DialogViewModel13(IWireframeCurveSliceManager* manager)
            : base(manager)
        {
        }//DialogViewModel13

        #endregion


        #region Destructor(s)

        /// <summary>
        /// Releases the resources used by the DialogViewModel13 instance.
        /// </summary>
        /// <param name="disposing"><c>True</c> to release both managed and unmanaged resources, <c>false</c> to release only unmanaged resources.</param>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(Boolean disposing)
        {
            if (disposing)
            {
                // Nothing of its own is released; the base call in finally carries all cleanup.
                try
                {
                }
                finally
                {
                    base.Dispose(true);
                }//try-finally
            }
            else
            {
                try
                {
                }
                finally
                {
                    base.Dispose(false);
                }//try-finally
            }//if-else
        }//Dispose

        #endregion
    }//DialogViewModel13
}//ZENVEVEL.Interop
