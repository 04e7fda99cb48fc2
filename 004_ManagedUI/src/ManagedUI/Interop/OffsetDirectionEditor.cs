using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;

namespace ManagedUI.Interop
{
    /// <summary>
    /// Represents a class that wraps native <see cref="IWireframeLineNormalChainManager.IEditableOffsetDirection"/>.
    /// </summary>
    public partial class OffsetDirectionEditor : OffsetDirectionEditorBase
    {
        #region [ Fields ]

        private bool m_IsDisposed;

        private ICommand m_AssignValueCommand;

        #endregion

        #region [ Implemented Properties ]

        /// <summary>
        /// The PropertyDestroyer for the <see cref="OffsetDirectionEditor.AssignValueCommand"/> property.
        /// </summary>
        private void DestroyAssignValueCommandProperty()
        {
            // Same teardown order as the other destroyers: set the flag, clear the field, notify,
            // then dispose.
            this.m_InPropertyDestroyer = true;
            // Release the member's old value.
            var oldValue = this.m_AssignValueCommand;
            this.m_AssignValueCommand = null;
            this.RaisePropertyChanged("AssignValueCommand");
            if (oldValue is IDisposable disposable)
            {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Gets an assign value command.
        /// </summary>
        [System.ComponentModel.DisplayName("AssignValueCommand")]
        [System.ComponentModel.Browsable(false)]
        public ICommand AssignValueCommand
        {
            get
            {
                return this.m_AssignValueCommand;
            }
        }

        /// <summary>
        /// Gets or sets the value.
        /// </summary>
        public override ZENVEVEL.Interop.WireframeLineNormalChainManagerViewModel.OffsetDirection Value { get; set; }

        #endregion

        #region [ Implemented Methods ]

        /// <summary>
        /// Is executed when the <see cref="OffsetDirectionEditor.AssignValueCommand"/> is invoked.
        /// </summary>
        /// <param name="value">String containing the new value.</param>
        private void OnAssignValueCommand(string value)
        {
            // Enum.Parse throws on a null string or on a name that is not a member, and is
            // case-sensitive. A numeric string is also accepted, even if it matches no named
            // member.
            this.Value = (ZENVEVEL.Interop.WireframeLineNormalChainManagerViewModel.OffsetDirection)
              Enum.Parse(ZENVEVEL.Interop.WireframeLineNormalChainManagerViewModel.OffsetDirection.Normal.GetType(), value);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Executed when the <see cref="ValidatedViewModelBase2.Dispose()"/> method is called.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // Repeated Dispose calls are harmless here; the base class still handles its
                    // own cleanup.
                    if (!this.m_IsDisposed)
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
                base.Dispose(false);
            }
        }
        #endregion
    }
}
