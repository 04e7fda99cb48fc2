namespace ManagedUI.Interop
{
    public partial class AssignableOffsetDirectionValue : global::ManagedUI.Interop.EditableOffsetDirectionBase
    {
        /// <summary>
        /// This flag is separate from the flags in the base classes.
        /// </summary>
        private bool m_IsDisposed;
        private global::System.Windows.Input.ICommand m_AssignValueCommand;
        
        /// <summary>
        /// Hidden from property grids, but still available for binding.
        /// </summary>
        [global::System.ComponentModel.Browsable(browsable:false)]
        [global::System.ComponentModel.DisplayName(displayName:"AssignValueCommand")]
        public global::System.Windows.Input.ICommand AssignValueCommand
        {
            get
            {
                return (global::System.Windows.Input.ICommand)m_AssignValueCommand;
            }
        }
        
        /// <summary>
        /// This follows the same order as the other destroyers: set the flag, clear the field,
        /// notify bindings, then dispose the old command.
        /// </summary>
        private void DestroyAssignValueCommandProperty()
        {
            m_InPropertyDestroyer = true;
            global::System.Windows.Input.ICommand command = m_AssignValueCommand;
            m_AssignValueCommand = (global::System.Windows.Input.ICommand)null;
            RaisePropertyChanged("AssignValueCommand");
            global::System.IDisposable disposable = command as global::System.IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            global::System.GC.KeepAlive(obj:this);
        }
        
        /// <summary>
        /// This auto property replaces the base field, so base.m_Value is no longer read through
        /// Value.
        /// </summary>
        public override global::ZENVEVEL.Interop.WireframeLineNormalGridManagerViewModel.OffsetDirection Value
        {
            get;
            set;
        }
        
        private void OnAssignValueCommand(global::System.String value)
        {
            // Enum.Parse is case-sensitive and accepts member names or numbers. A null argument
            // throws ArgumentNullException, and an unknown name throws ArgumentException before
            // Value changes.
            Value = (global::ZENVEVEL.Interop.WireframeLineNormalGridManagerViewModel.OffsetDirection)global::System.Enum.Parse(enumType:((object)global::ZENVEVEL.Interop.WireframeLineNormalGridManagerViewModel.OffsetDirection.Normal).GetType(), value:value);
            global::System.GC.KeepAlive(obj:this);
        }
        
        /// <summary>Dispose(bool managed) is executed in two distinct scenarios.</summary>
        /// <param name="disposing"> If disposing equals true, the method has been called directly or indirectly by a user's code. Managed and unmanaged resources can be disposed.
        /// If disposing equals false, the method has been called by the runtime from inside the finalizer and you should not reference other objects. Only unmanaged resources can be disposed.</param>
        [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
        protected override void Dispose([global::System.Runtime.InteropServices.MarshalAs(unmanagedType:global::System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // The flag is set inside try so that base.Dispose still runs even if something
                    // here throws.
                    if (!m_IsDisposed)
                    {
                        m_IsDisposed = true;
                    }
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                // The empty try with finally mirrors the disposing branch, so the base always gets
                // Dispose(false).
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
