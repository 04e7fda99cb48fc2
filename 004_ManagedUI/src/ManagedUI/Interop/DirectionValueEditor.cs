/*
 * Gives a direction editor a string-driven assign command on top of EditableDirectionValue. The
 * command parses its text argument into the DrawDirection enum and stores the result in Value.
 * Value is overridden with its own auto-property, so the base class's m_Value field is not written
 * through this type. Disposal keeps a local flag and always forwards to the base class.
 */
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Windows.Input;
using ZENVEVEL.ViewModels;

namespace ManagedUI.Interop
{
    public abstract class DirectionValueEditor : EditableDirectionValue
    {
        private bool m_IsDisposed = false;
        private ICommand m_AssignValueCommand;

        //     
        // Command properties
        // 
        [DisplayName("AssignValueCommand")]
        [Browsable(false)]
        public ICommand AssignValueCommand
        {
            get { return m_AssignValueCommand; }
        }
        private void DestroyAssignValueCommandProperty()
        {
            m_InPropertyDestroyer = true;

                ICommand spSavedData = m_AssignValueCommand;
                m_AssignValueCommand = null;
                RaisePropertyChanged("AssignValueCommand");

                IDisposable spDisposable = spSavedData as IDisposable;
                if (spDisposable != null)
                    spDisposable.Dispose();

        }

        //     
        // Public properties
        // 
        public override ZENVEVEL.Interop.DraftingNoteManagerViewModel.DrawDirection Value { get; set; }

        // 
        // Commands
        // 
        private void OnAssignValueCommand(String value)
        {
            // Enum.Parse accepts a member name or a numeric string and is case-sensitive here. A
            // null argument throws ArgumentNullException, and an unknown name throws
            // ArgumentException. A numeric string parses even when no member has that value.
            Value = (ZENVEVEL.Interop.DraftingNoteManagerViewModel.DrawDirection)Enum.Parse(typeof(ZENVEVEL.Interop.DraftingNoteManagerViewModel.DrawDirection), value);
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    if (m_IsDisposed == false)
                        m_IsDisposed = true;
                }
                finally
                {
                    // Runs in a finally block, so the base cleanup happens even if the flag update
                    // throws. The base class has its own guard against running its detach step
                    // twice.
                    base.Dispose(true);
                }
                return;
            }

            base.Dispose(false);
        }
    }
}
