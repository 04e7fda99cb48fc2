/*
 * Adds an assign-value command to the offset-direction editor and gives the editor its own storage
 * for Value. A helper parses an enum name into that value. Disposal passes straight through to the
 * base classes.
 */
namespace ManagedUI.Interop
{
    public class OffsetDirectionEditor : ManagedUI.Interop.OffsetDirectionEditorBase
    {
        private System.Windows.Input.ICommand m_AssignValueCommand;

        private void OnFinalizing()
        {
        }

        [System.ComponentModel.DisplayNameAttribute("AssignValue")]
        public System.Windows.Input.ICommand AssignValueCommand
        {
            get
            {
                return this.m_AssignValueCommand;
            }

            // A non-null command registers a destroyer that later sets this property back to null.
            // Assigning again adds another destroyer; the extra ones find the field already null
            // and do nothing.
            private set
            {
                if (value != null)
                {
                    base.RegisterCommandDestroyer(new System.Action<System.Windows.Input.ICommand>(command => this.AssignValueCommand = command));
                }
                System.Windows.Input.ICommand previous = this.m_AssignValueCommand;
                // This is a reference comparison, so assigning the current instance raises nothing
                // and disposes nothing. The old command is disposed only after PropertyChanged has
                // been raised.
                if ((object)previous != (object)value)
                {
                    System.Windows.Input.ICommand old = previous;
                    this.m_AssignValueCommand = value;
                    this.RaisePropertyChanged("AssignValueCommand");
                    System.IDisposable disposable;
                    disposable = old as System.IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
                System.GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Overriding with an auto-property gives the editor its own backing field. Value on an
        /// editor never touches the base's m_Value, and setting it raises no PropertyChanged.
        /// </summary>
        public override ZENVEVEL.Interop.WireframeLineNormalChainManagerViewModel.OffsetDirection Value
        {
            get;
            set;
        }

        private void OnAssignValueCommand(string value)
        {
            // Case-sensitive Enum.Parse on the OffsetDirection type: "Normal" gives
            // OffsetDirection.Normal, and a numeric string is taken as the underlying value. Null,
            // empty or unknown names throw, and Value is left unchanged.
            this.Value = (ZENVEVEL.Interop.WireframeLineNormalChainManagerViewModel.OffsetDirection)System.Enum.Parse((System.Type)((ZENVEVEL.Interop.WireframeLineNormalChainManagerViewModel.OffsetDirection)ZENVEVEL.Interop.WireframeLineNormalChainManagerViewModel.OffsetDirection.Normal).GetType(), (string)value);
            System.GC.KeepAlive(this);
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            // Both branches hand the same flag to the base unchanged.
            if (disposing)
            {
                base.Dispose(true);
            }
            else
            {
                base.Dispose(false);
            }
        }
    }
}
