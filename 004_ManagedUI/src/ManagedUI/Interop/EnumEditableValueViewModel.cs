/*
 * Enum-typed editable value view model that passes its native editable-geometry pointer to
 * EditableValueViewModelBase. It adds an assign command whose string argument is parsed into the
 * Interop GeometryType enum and stored in Value. Disposal only records a flag before handing off
 * to the base.
 */
namespace ManagedUI.Interop
{
    using System;
    using System.ComponentModel;
    using System.Windows.Input;

    public partial class EnumEditableValueViewModel : global::ManagedUI.Interop.EditableValueViewModelBase
    {

        #region Private Members

        private bool m_IsDisposed = false;

        #endregion

        /// <summary>
        /// The constructor is protected, so only derived types can create this class; the native
        /// pointer goes to the base unchanged.
        /// </summary>
        protected unsafe EnumEditableValueViewModel(global::ISurfaceBlendThreeFilletsManager.IEditableGeometryType* value)
            : base(value)
        {
        }

        #region AssignValueCommand

        private System.Windows.Input.ICommand m_AssignValueCommand = null;

        /// <summary>
        /// AssignValueCommand
        /// </summary>
        [Browsable(false)]
        [DisplayName("AssignValueCommand")]
        public System.Windows.Input.ICommand AssignValueCommand
        {
            get
            {
                return m_AssignValueCommand;
            }
        }

        /// <summary>
        /// Destroy the AssignValueCommand property
        /// </summary>
        private void DestroyAssignValueCommandProperty()
        {
            // Clears the field and notifies before disposing the old command, in the same order
            // the other destroyers use.
            m_InPropertyDestroyer = true;
            System.Windows.Input.ICommand oldValue = m_AssignValueCommand;
            m_AssignValueCommand = null;
            this.RaisePropertyChanged("AssignValueCommand");
            IDisposable disposable = oldValue as IDisposable;

            if (disposable != null)
            {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
        }

        #endregion

        #region Value


        /// <summary>
        /// Auto-property override: assigning it stores the value without raising PropertyChanged.
        /// </summary>
        public override global::ZENVEVEL.Interop.SurfaceBlendThreeFilletsManagerViewModel.GeometryType Value { get; set; }

        private void OnAssignValueCommand(string value)
        {
            unsafe
            {
                // Enum.Parse is case-sensitive here. "Surface" gives GeometryType.Surface,
                // "surface" or an unknown name throws ArgumentException, and null throws
                // ArgumentNullException. The Surface literal only supplies the enum type.
                this.Value = (global::ZENVEVEL.Interop.SurfaceBlendThreeFilletsManagerViewModel.GeometryType)Enum.Parse(((global::ZENVEVEL.Interop.SurfaceBlendThreeFilletsManagerViewModel.GeometryType)global::ZENVEVEL.Interop.SurfaceBlendThreeFilletsManagerViewModel.GeometryType.Surface).GetType(), value);
            }
            GC.KeepAlive(this);
        }

        #endregion

        #region Dispose

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // The flag has no other effect here; the base does all the real teardown.
                    if (!m_IsDisposed)
                    {
                        m_IsDisposed = true;
                    }
                }
                finally
                {
                    base.Dispose(disposing);
                }
            }
            else
            {
                try
                {
                }
                finally
                {
                    base.Dispose(disposing);
                }
            }
        }

        #endregion
    }
}
