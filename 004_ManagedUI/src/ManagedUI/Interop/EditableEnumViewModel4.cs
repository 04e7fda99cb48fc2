/*
 * Lets the enum Value of the editable collection view model be assigned from a string, and adds
 * this level's own disposal bookkeeping. OnAssignValueCommand parses the string and writes the
 * result through Value. This class overrides Value with an auto-property, so every read of Value,
 * including the base's DebuggerDisplay, sees that storage. Dispose sets this class's flag and then
 * hands off to the base Dispose, which destroys the native observers.
 */
namespace ManagedUI.Interop
{
    using System;
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    using System.Windows.Input;
    using static ZENVEVEL.Interop.SurfaceFilletToPlaneManagerViewModel;

    /// <summary>
    /// Editable enum value of the original surface method that can be assigned by a command
    /// </summary>
    public abstract class EditableEnumViewModel4 : EditableCollectionViewModelBase
    {
        #region Fields
        /// <summary>
        /// Private to this level; the base class keeps a separate flag with the same name.
        /// </summary>
        private bool m_IsDisposed;
        private ICommand m_AssignValueCommand;
        #endregion

        #region Methods

        private void OnAssignValueCommand(string value)
        {
            // Enum.Parse is case-sensitive and accepts a declared member name or a number. Other
            // input throws ArgumentException, and null throws ArgumentNullException.
            Value = (OriginalSurfaceMethod)Enum.Parse(typeof(OriginalSurfaceMethod), value);
            GC.KeepAlive(this);
        }

        #endregion

        #region Properties
        [Browsable(false)]
        [DisplayName("AssignValueCommand")]
        public ICommand AssignValueCommand
        {
            get
            {
                return m_AssignValueCommand;
            }
        }
        private void DestroyAssignValueCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand AssignValueCommandSaved = m_AssignValueCommand;
            m_AssignValueCommand = null;
            // Raised while the old command is still undisposed. Commands that are not IDisposable
            // are simply dropped.
            RaisePropertyChanged("AssignValueCommand");
            if (AssignValueCommandSaved is IDisposable)
            {
                (AssignValueCommandSaved as IDisposable).Dispose();

            }
            GC.KeepAlive(this);
        }
        public override OriginalSurfaceMethod Value { get; set; }
        #endregion

        #region Dispose
        /// <summary>
        /// Marks the instance as disposed before disposing the base
        /// </summary>
        /// <param name="disposing">State-information indicating whether to dispose  all members.</param>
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
