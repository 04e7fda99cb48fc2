/*
 * Gives a mirror-axis editor a string-driven assign command on top of EditableMirrorAxisValue. The
 * command parses its text into the MirrorAxis enum and stores the result in Value. Value is
 * overridden by an auto-property, so base m_Value is not written through this type. Dispose keeps
 * its own private flag and then always forwards to the base class.
 */
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Windows.Input;
using ZENVEVEL.ViewModels;

namespace ManagedUI.Interop
{
    public abstract class MirrorAxisValueEditor : EditableMirrorAxisValue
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
        public override ZENVEVEL.Interop.DraftingNoteManagerViewModel.MirrorAxis Value { get; set; }

        // 
        // Commands
        // 
        private void OnAssignValueCommand(String value)
        {
            // Accepts a case-sensitive member name or a numeric string. Null throws
            // ArgumentNullException, and an unknown name throws ArgumentException.
            Value = (ZENVEVEL.Interop.DraftingNoteManagerViewModel.MirrorAxis)Enum.Parse(typeof(ZENVEVEL.Interop.DraftingNoteManagerViewModel.MirrorAxis), value);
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
                    // In finally, so the base cleanup runs even if setting the flag throws. The
                    // base class's own flag stops its detach step from repeating.
                    base.Dispose(true);
                }
                return;
            }

            base.Dispose(false);
        }
    }
}
