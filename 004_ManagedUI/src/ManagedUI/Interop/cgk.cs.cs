/*
 * Specializes the editable value base for enums. It adds an AssignValueCommand that sets Value
 * from an enum member name and overrides Value as an auto-property. Dispose sets this level's own
 * flag and then hands off to the base class.
 */
using System;
using ZENVEVEL.ViewModels;

namespace ManagedUI.Interop
{
    public partial class EditableEnumViewModel5
        : EditableValueViewModelBase2
    {
        #region Properties
        #region AssignValueCommand
        [System.ComponentModel.DisplayName("AssignValueCommand")]
        [System.ComponentModel.Browsable(false)]
        public System.Windows.Input.ICommand AssignValueCommand
        { [global::System.Diagnostics.DebuggerStepThrough] get { return m_AssignValueCommand; } }
        /// <summary>
        /// Same teardown order as the base destroyers: null the field, notify, then dispose the old
        /// command if it is disposable.
        /// </summary>
        private void DestroyAssignValueCommandProperty()
        {
            m_InPropertyDestroyer = true;

            System.Windows.Input.ICommand oldValue = m_AssignValueCommand;
            m_AssignValueCommand = null;

            this.RaisePropertyChanged("AssignValueCommand");

            IDisposable d = oldValue as global::System.IDisposable;
            if (d != null)
                d.Dispose();
        }
        #endregion AssignValueCommand
        #region Value
        public override ZENVEVEL.Interop.SurfaceTrimToSurfacesManagerViewModel.TrimMethod Value { get; set; }
        #endregion
        #endregion Properties
        #region Methods
        #region Impl
        /// <summary>
        /// Enum.Parse is case-sensitive. "Both" gives Both, "both" throws ArgumentException and
        /// null throws ArgumentNullException. A numeric string such as "0" gives the value with
        /// that number, whether or not a member is defined for it.
        /// </summary>
        private void OnAssignValueCommand(String value)
        {
            this.Value = (ZENVEVEL.Interop.SurfaceTrimToSurfacesManagerViewModel.TrimMethod)Enum.Parse(ZENVEVEL.Interop.SurfaceTrimToSurfacesManagerViewModel.TrimMethod.Both.GetType(), value);
        }
        #endregion
        #region Dispose impl
        /// <summary>
        /// base.Dispose runs in finally, so the base classes still release their observers and
        /// native model.
        /// </summary>
        protected override void Dispose(Boolean disposing)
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
        #endregion
        #endregion Methods
        #region Private Members
        private Boolean m_IsDisposed;
        private System.Windows.Input.ICommand m_AssignValueCommand;
        #endregion
    }
}
