/*
 * Concrete text-direction value that keeps Value in its own auto-property and can set it from a
 * string through its assign command. Disposal marks the instance and then defers to
 * EditableTextDirectionValue.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Input;
using System.Linq.Expressions;
using System.ComponentModel;
using TextDirection = ZENVEVEL.Interop.DraftingSmartDimensionsManagerViewModel.TextDirection;


namespace ManagedUI.Interop
{
    public partial class TextDirectionValue : EditableTextDirectionValue
    {

        [DisplayName("AssignValueCommand")]
        [Browsable(false)]
        public ICommand AssignValueCommand
        {
            get { return m_AssignValueCommand; }
        }

        /// <summary>
        /// Nulls the assign command, notifies listeners, then disposes the old instance if it is
        /// IDisposable. It leaves the base class's m_InPropertyDestroyer flag set to true.
        /// </summary>
        private void DestroyAssignValueCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand inst = m_AssignValueCommand;
            m_AssignValueCommand = null;
            RaisePropertyChanged("AssignValueCommand");

            var disposable = inst as IDisposable;
            if (disposable != null)
                disposable.Dispose();
            GC.KeepAlive(this);
        }




        /// <summary>
        /// This override replaces the base storage, so the base m_Value is not used through this
        /// property.
        /// </summary>
        public override global::ZENVEVEL.Interop.DraftingSmartDimensionsManagerViewModel.TextDirection Value { get; set; }

        private void OnAssignValueCommand(string value)
        {
            // Enum.Parse is case-sensitive and accepts a member name or a number. For example,
            // "Right" yields TextDirection.Right. An unknown name throws ArgumentException, and
            // null throws ArgumentNullException.
            Value = (TextDirection)System.Enum.Parse(TextDirection.Right.GetType(), value);
            GC.KeepAlive(this);
        }


        private bool m_IsDisposed = false;
        private ICommand m_AssignValueCommand;




        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {

            if (disposing)
            {
                try
                {
                    // This only records disposal. The finally block below passes to the base in
                    // every case.
                    if (!m_IsDisposed)
                        m_IsDisposed = true;
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                // An empty try with the call in its finally keeps a thread abort on .NET Framework
                // from interrupting base.Dispose(false).
                try { }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    }
}
