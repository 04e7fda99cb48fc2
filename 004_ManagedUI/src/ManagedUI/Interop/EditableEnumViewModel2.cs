namespace ManagedUI.Interop
{
    using System;
    using System.ComponentModel;
    using System.Windows.Input;

    /// <summary>
    /// Editable view model for the point definition method of a primitive.
    /// </summary>
    public partial class EditableEnumViewModel2 : ManagedUI.Interop.PointDefinitionMethodViewModel
    {
        /// <summary>
        /// Has the object been disposed.
        /// </summary>
        private bool m_IsDisposed;

        /// <summary>
        /// Command that assigns a new value from its string parameter.
        /// </summary>
        [DisplayName("AssignValueCommand")]
        [Browsable(false)]
        public ICommand AssignValueCommand
        {
            get
            {
                return this.m_AssignValueCommand;
            }
        }

        /// <summary>
        /// Releases the <code>AssignValueCommand</code> property.
        /// </summary>
        private void DestroyAssignValueCommandProperty()
        {
            // The flag is set before the field is cleared and never reset here, so anything
            // observing the notification below can tell a property is being torn down rather than
            // changed.
            this.m_InPropertyDestroyer = true;
            var value = this.m_AssignValueCommand;
            // The field is cleared before the notification so bindings that re-read the property
            // get null instead of a command about to be disposed.
            this.m_AssignValueCommand = null;
            this.RaisePropertyChanged("AssignValueCommand");
            // Commands are only disposed when they implement IDisposable; plain ICommand instances
            // are just dropped.
            var disposable = value as System.IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            // Keeps this instance reachable until the teardown finishes, so a finalizer cannot run
            // while it is still in progress.
            GC.KeepAlive(this);
        }

        /// <summary>
        /// The backing field.
        /// </summary>
        private ICommand m_AssignValueCommand;

        /// <summary>
        /// The current value.
        /// </summary>
        public override global::ZENVEVEL.Interop.PrimitiveCylinderManagerViewModel.PointDefinitionMethod Value
        {
            get;
            set;
        }

        /// <summary>
        /// Handles the AssignValue command.
        /// </summary>
        private void OnAssignValueCommand(string value)
        {
            // Enum.Parse accepts a member name or a numeric string; a null value throws
            // ArgumentNullException and an unknown name throws ArgumentException, leaving Value
            // unchanged.
            this.Value = (global::ZENVEVEL.Interop.PrimitiveCylinderManagerViewModel.PointDefinitionMethod)Enum.Parse(typeof(global::ZENVEVEL.Interop.PrimitiveCylinderManagerViewModel.PointDefinitionMethod), value);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Releases the resources held by the view model.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The local flag only records that disposal happened; the finally still reaches the
            // base class on every call.
            if (disposing)
            {
                try
                {
                    if (!this.m_IsDisposed)
                    {
                        this.m_IsDisposed = true;
                    }
                }
                finally
                {
                    // Runs even if marking this level fails, so the base class always releases its
                    // native handles.
                    base.Dispose(true);
                }
            }
            else
            {
                // On the finalizer path nothing at this level is touched, and the call goes
                // straight to the base class.
                base.Dispose(false);
            }
        }
    }
}
