/*
 * A concrete horizontal-origin view model adding an assign-value command, which sets Value from an
 * enum member name, and a destroyer that clears and disposes that command. Its Dispose marks its
 * own flag and always hands the same disposing flag on to the base.
 */
using System;
using System.ComponentModel;
using System.Dynamic;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace ManagedUI.Interop
{
    public partial class HorizontalOriginValue : HorizontalOriginViewModelBase
    {
        private bool m_IsDisposed;

        private System.Windows.Input.ICommand m_AssignValueCommand;
        
        [Browsable(false)]
        [DisplayName("AssignValueCommand")]
        public System.Windows.Input.ICommand AssignValueCommand => m_AssignValueCommand;
        
        private void DestroyAssignValueCommandProperty()
        {
            m_InPropertyDestroyer = true;
            System.Windows.Input.ICommand assignValueCommand = m_AssignValueCommand;
            // The field is cleared before PropertyChanged fires, so listeners that read
            // AssignValueCommand then see null; the old command is disposed only after they have
            // been told.
            m_AssignValueCommand = null;
            RaisePropertyChanged("AssignValueCommand");
            (assignValueCommand as IDisposable)?.Dispose();
            GC.KeepAlive(this);
        }
        
        public override ZENVEVEL.Interop.DraftingNoteManagerViewModel.HorizontalOrigin Value { get; set; }

        private void OnAssignValueCommand(string value)
        {
            // Enum.Parse is case-sensitive and throws on null or unknown names. It also accepts
            // numeric strings, so "Left" yields HorizontalOrigin.Left and "0" yields whichever
            // member has value 0.
            Value = (ZENVEVEL.Interop.DraftingNoteManagerViewModel.HorizontalOrigin)Enum.Parse(((object)ZENVEVEL.Interop.DraftingNoteManagerViewModel.HorizontalOrigin.Left).GetType(), value);
            GC.KeepAlive(this);
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    if (!m_IsDisposed)
                    {
                        m_IsDisposed = true;
                    }
                }
                finally
                {
                    // In a finally so base cleanup runs even if the flag update throws.
                    base.Dispose(disposing: true);
                }
            }
            else
            {
                try
                {
                }
                finally
                {
                    base.Dispose(disposing: false);
                }
            }
        }
    }
}
