/*
 * Concrete editor for NormalTangency values. It overrides Value with its own auto-property,
 * exposes an AssignValueCommand whose handler parses text into Value, and adds one level to the
 * dispose chain that marks itself disposed and then forwards to NormalTangencyEditorBase.
 */
namespace ManagedUI.Interop
{
    using System;
    using System.ComponentModel;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using System.Windows.Input;

    public partial class NormalTangencyEditor : NormalTangencyEditorBase
    {
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool bDisposing)
        {
            if (bDisposing)
            {
                try
                {
                    // Whatever happens here, the finally runs the editor base teardown: observers
                    // detached and reset, view-model base disposed, then the observers disposed.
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
                // On the false path the chain passes through NormalTangencyEditorBase and ends at
                // NormalTangencyViewModelBase.Dispose(false), which does nothing.
                try
                {
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }

        #region [Commands]

        /// <summary>
        /// Hidden from property grids; null after DestroyAssignValueCommandProperty has run.
        /// </summary>
        [DisplayName("AssignValueCommand")]
        [Browsable(false)]
        public ICommand AssignValueCommand
        {
            get { return m_AssignValueCommand; }
        }

        /// <summary>
        /// Destroys the AssignValueCommand command property.
        /// </summary>
        private void DestroyAssignValueCommandProperty()
        {
            m_InPropertyDestroyer = true;
            var oldCommand = m_AssignValueCommand;
            m_AssignValueCommand = null;
            // Raised before disposal so a binding that re-reads the property sees null, never a
            // disposed command.
            RaisePropertyChanged("AssignValueCommand");

            IDisposable disposable = oldCommand as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
        }

        #endregion [Commands]

        #region [Properties]

        /// <summary>
        /// Reads and writes, including those made by DebuggerDisplay in NormalTangencyEditorBase,
        /// dispatch here and use this class's own storage.
        /// </summary>
        public override ZENVEVEL.Interop.SurfacePowerSurfaceManagerViewModel.NormalTangency Value
        {
            get;
            set;
        }

        #endregion [Properties]

        #region [Methods]

        private void OnAssignValueCommand(string value)
        {
            // This Enum.Parse overload is case-sensitive and throws ArgumentException for text
            // that names no member and ArgumentNullException for null, leaving Value unchanged. A
            // numeric string such as "3" parses to that underlying value even if no member defines
            // it.
            Value = (ZENVEVEL.Interop.SurfacePowerSurfaceManagerViewModel.NormalTangency)Enum.Parse(typeof(ZENVEVEL.Interop.SurfacePowerSurfaceManagerViewModel.NormalTangency), value);
            GC.KeepAlive(this);
        }

        #endregion [Methods]

        #region [Private Fields]

        private bool m_IsDisposed = false;
        private ICommand m_AssignValueCommand;

        #endregion [Private Fields]
    }
}
