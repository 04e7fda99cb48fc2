namespace ManagedUI.Interop
{
    using System;
    using System.ComponentModel;
    using System.Windows.Input;

    using ZENVEVEL.ViewModels;

    /// <summary>
    /// Represents the editable enumeration value view model for a direction method of the surface trim to plane manager.
    /// </summary>
    public abstract class EnumEditableValueViewModel3 : EditableValueViewModel5
    {
        private bool m_IsDisposed;

        private ICommand m_AssignValueCommand;

        // Destructor
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Only this class's flag is set here; all native cleanup happens in the base
                // chain.
                try {  if (!m_IsDisposed)
                    {
                        m_IsDisposed = true;
                    }
                }
                finally
                {
                    // Dispose base class
                    try {  base.Dispose(true);  }  // Generate code to call virtual methods of managed base class
                    finally
                    {
                    }                   
                }
            }
            else
            {
                // Native dispose ( CPP heap only ), not in simple types only case
                // Do not dispose children since they might be disposed by another thread.
                try { }  // Do NOT Remove
                finally
                {
                  // Same abort-resistant pattern as the base: the finally block cannot be
                  // interrupted by a thread abort.
                  base.Dispose(false); // Generate code to call non-virtual methods of managed base class
                }
            }
        }

        /// <summary>
        /// Part of the native code for destroying elements, called during destruction.
        /// </summary>
        private void Dispose__SurfaceTrimToPlaneManagerViewModel_()
        {
            if (!m_IsDisposed)
            {
                m_IsDisposed = true;
            }
        }

        /// <summary>
        /// Part of the native code for initializing elements, called during construction.
        /// </summary>
        private void Init__SurfaceTrimToPlaneManagerViewModel_()
        {
        }

        [DisplayName("AssignValueCommand")]
        [Browsable(false)]
        public ICommand AssignValueCommand
        {
            get
            {
                return m_AssignValueCommand;
            }
        }

        // AssignValueCommand  Destructor
        private void DestroyAssignValueCommandProperty()
        {
            // Same teardown order as the other destroyers: flag, clear field, notify, then dispose
            // the old command.
            m_InPropertyDestroyer = true;

            ICommand spOldValue = m_AssignValueCommand;

            m_AssignValueCommand = null;

            RaisePropertyChanged("AssignValueCommand");

            (spOldValue as IDisposable)?.Dispose();
        }

        /// <summary>
        /// Hides the base field-backed value with its own storage, so base code reading _Value
        /// directly will not see values set here.
        /// </summary>
        public override ZENVEVEL.Interop.SurfaceTrimToPlaneManagerViewModel.DirectionMethod Value { get; set; }

        private void OnAssignValueCommand(string value)
        {
            // The string must be an exact enum member name, "Defined" or "Opposite", else
            // Enum.Parse throws ArgumentException; a null value throws ArgumentNullException.
            // Numeric strings such as "1" also parse and give Opposite.
            Value = (ZENVEVEL.Interop.SurfaceTrimToPlaneManagerViewModel.DirectionMethod)Enum.Parse(ZENVEVEL.Interop.SurfaceTrimToPlaneManagerViewModel.DirectionMethod.Defined.GetType(), value);
        }
    }
}
