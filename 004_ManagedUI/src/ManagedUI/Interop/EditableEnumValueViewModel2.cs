/*
 * Enum-valued editable view model that adds a string-driven command for setting its Value and
 * passes disposal on to EditableValueViewModelBase3. The command handler parses a member name into
 * the enum. The property destroyer clears the command, announces the change and only then disposes
 * it.
 */
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using CNCSoftware.MVVM.Commands;
using ZENVEVEL.ViewModels;

namespace ManagedUI.Interop
{
    public partial class EditableEnumValueViewModel2 : EditableValueViewModelBase3
    {
        #region IDisposable
        private bool m_IsDisposed;

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                // Only this class's flag is set here; every Dispose(true) call still forwards to
                // the base class, repeat calls included.
                if (!m_IsDisposed)
                {
                    m_IsDisposed = true;
                }

                base.Dispose(true);
            }
            else
            {
                base.Dispose(false);
            }
        }
        #endregion

        #region Value
        override public ZENVEVEL.Interop.WireframeCircleEdgePointManagerViewModel.GeometryType Value
        {
            set;
            get;
        }
        #endregion

        #region AssignValueCommand
        private ICommand m_AssignValueCommand;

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
            // The field is cleared and the change raised before disposal, so bound listeners read
            // null rather than a disposed command.
            m_InPropertyDestroyer = true;

            var assignValueCommand = m_AssignValueCommand;
            m_AssignValueCommand = null;
            RaisePropertyChanged("AssignValueCommand");

            var disposable = assignValueCommand as System.IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            System.GC.KeepAlive(this);
        }

        private void OnAssignValueCommand(string value)
        {
            // Enum.Parse is case-sensitive and throws ArgumentException for a name that is not a
            // member; for example, "Mesh" sets the Mesh member while "mesh" throws.
            this.Value = (ZENVEVEL.Interop.WireframeCircleEdgePointManagerViewModel.GeometryType)System.Enum.Parse(ZENVEVEL.Interop.WireframeCircleEdgePointManagerViewModel.GeometryType.Surface.GetType(), value);
            System.GC.KeepAlive(this);
        }
        #endregion
    }
}
