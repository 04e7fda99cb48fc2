/*
 * Editable view-model for a single SelectionType value that adds an assign command on top of its
 * base class. A string argument is parsed into the enum and stored in Value. The destroyer method
 * clears, announces and disposes the command. Dispose marks this layer disposed before running the
 * base cleanup.
 */
using ZENVEVEL.ViewModels;
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;

namespace ManagedUI.Interop
{
    public partial class SelectionTypeValue : SelectionTypeValueBase
    {

        // Variables

        private bool m_IsDisposed;
        /// <summary>
        /// Returned by AssignValueCommand and set to null by DestroyAssignValueCommandProperty.
        /// </summary>
        private ICommand m_AssignValueCommand;

        // Methods

        [Browsable(false)]
        [DisplayName("AssignValueCommand")]
        public ICommand AssignValueCommand
        {
            get
            {
                return this.m_AssignValueCommand;
            }
        }

        private void DestroyAssignValueCommandProperty()
        {
            // After the flag is set, the field is cleared before notifying, so listeners that read
            // AssignValueCommand see null. Disposal of the old command comes last, so a disposed
            // command is never reachable through the property.
            this.m_InPropertyDestroyer = true;
            ICommand assignValueCommand = this.m_AssignValueCommand;
            this.m_AssignValueCommand = null;
            this.RaisePropertyChanged("AssignValueCommand");
            IDisposable disposable = assignValueCommand as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Overrides Value with separate auto-property storage, leaving the base m_Value untouched.
        /// The base DebuggerDisplay still reflects this value because it reads Value virtually.
        /// </summary>
        public override ZENVEVEL.Interop.MeshFromEntitiesManagerViewModel.SelectionType Value { get; set; }

        private void OnAssignValueCommand(string value)
        {
            // The enum type is taken from the Entities constant. Parsing is case-sensitive, so
            // "Entities" yields Entities. A null string throws ArgumentNullException and an
            // unmatched name throws ArgumentException, and Value stays as it was.
            this.Value = (ZENVEVEL.Interop.MeshFromEntitiesManagerViewModel.SelectionType)Enum.Parse(((ZENVEVEL.Interop.MeshFromEntitiesManagerViewModel.SelectionType)(ZENVEVEL.Interop.MeshFromEntitiesManagerViewModel.SelectionType.Entities)).GetType(), value);
            GC.KeepAlive(this);
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // This m_IsDisposed is private to this class and distinct from the base field. The
            // base Dispose(true) sits in finally, so it runs even if marking fails.
            if (disposing)
            {
                try
                {
                    if (!(this.m_IsDisposed))
                    {
                        this.m_IsDisposed = true;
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
    }
}
