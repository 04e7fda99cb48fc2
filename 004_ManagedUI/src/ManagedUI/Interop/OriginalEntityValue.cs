/*
 * Editable view-model for a single OriginalEntityMethod value that adds an assign command on top
 * of its base class. A string argument is parsed into the enum and written to Value. The destroyer
 * method clears and disposes the command and notifies bindings. Dispose marks this layer disposed
 * and then hands off to the base cleanup.
 */
using ZENVEVEL.ViewModels;
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;

namespace ManagedUI.Interop
{
    public partial class OriginalEntityValue : OriginalEntityValueBase
    {

        // Variables

        private bool m_IsDisposed;
        /// <summary>
        /// Read through AssignValueCommand and cleared to null by
        /// DestroyAssignValueCommandProperty.
        /// </summary>
        private ICommand m_AssignValueCommand;

        // Methods

        [DisplayName("AssignValueCommand")]
        [Browsable(false)]
        public ICommand AssignValueCommand
        {
            get
            {
                return this.m_AssignValueCommand;
            }
        }

        private void DestroyAssignValueCommandProperty()
        {
            // Sets the inherited flag first. The field is then nulled before PropertyChanged is
            // raised, so handlers that reread the property get null. The old command is disposed
            // only after that, so the property never hands out a disposed instance.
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
        /// This auto-property has its own backing storage and does not read or write the base
        /// class's m_Value. The base DebuggerDisplay reads Value virtually, so it shows this value.
        /// </summary>
        public override ZENVEVEL.Interop.MeshFromEntitiesManagerViewModel.OriginalEntityMethod Value { get; set; }

        private void OnAssignValueCommand(string value)
        {
            // The enum type comes from a constant's GetType, and Enum.Parse is case-sensitive
            // here, so "Keep" gives Keep. Null throws ArgumentNullException and an unknown name
            // throws ArgumentException; in both cases Value is left unchanged.
            this.Value = (ZENVEVEL.Interop.MeshFromEntitiesManagerViewModel.OriginalEntityMethod)Enum.Parse(((ZENVEVEL.Interop.MeshFromEntitiesManagerViewModel.OriginalEntityMethod)(ZENVEVEL.Interop.MeshFromEntitiesManagerViewModel.OriginalEntityMethod.Keep)).GetType(), value);
            GC.KeepAlive(this);
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // This private flag is separate from the base class's own m_IsDisposed.
            // base.Dispose(true) runs in finally, so the base cleanup happens even if this step
            // fails.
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
