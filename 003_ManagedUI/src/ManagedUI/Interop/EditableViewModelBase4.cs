/*
 * Backs the geometry type value with the host's own storage instead of a managed field. It also
 * adds an AssignValue command that takes a string, parses it into a geometry type and writes the
 * result to the host. The command is created in the constructor and goes through the same
 * registering setter pattern as the Enter-key command. Base disposal therefore sets it back to
 * null and disposes it if it is disposable.
 */
using System;
using ZENVEVEL.Interop;
using ManagedUI.Interop;
using System.ComponentModel;
using System.Windows.Input;
using CNCSoftware.MVVM.Commands;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Permissions;

namespace ManagedUI.Interop
{
    public class EditableViewModelBase4 : ManagedUI.Interop.EditableItemViewModelBase
    {
        private ICommand m_AssignValueCommand;

        protected unsafe EditableViewModelBase4(ISurfaceOverflowUVManager.IEditableGeometryType* value)
            : base(value)
        {
            // Assigning through the private setter registers the destroyer before any caller can
            // see the command.
            AssignValueCommand = new DelegateCommand<string>(OnAssignValueCommand);
        }

        [DisplayName("AssignValue")]
        public ICommand AssignValueCommand
        {
            get
            {
                return m_AssignValueCommand;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(command => AssignValueCommand = command);
                }
                ICommand current = m_AssignValueCommand;
                if (current != value)
                {
                    {
                        ICommand commandToDispose = current;
                        m_AssignValueCommand = value;
                        RaisePropertyChanged("AssignValueCommand");
                        var disposable = commandToDispose as IDisposable;
                        if (disposable != null)
                        {
                            disposable.Dispose();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reads and sets the host's value instead of the base storage, so the base field m_Value
        /// is no longer read or written through Value; its change comes back through the observer.
        /// </summary>
        public override unsafe ZENVEVEL.Interop.SurfaceOverflowUVManagerViewModel.GeometryType Value
        {
            get
            {
                // The host stores the value as an int, and the cast maps it onto the enum without
                // checking that it is a defined member.
                return (ZENVEVEL.Interop.SurfaceOverflowUVManagerViewModel.GeometryType)RawNativeModel->Value.GetValue();
            }
            set
            {
                // Writes the enum's underlying number; a value of 2 is passed as SetValue(2).
                RawNativeModel->Value.SetValue((int)value);
            }
        }

        private void OnAssignValueCommand(string value)
        {
            // Enum.Parse accepts a case-sensitive member name or a number, so "2" yields value 2
            // even if no member defines it. A null parameter throws ArgumentNullException and an
            // unknown name throws ArgumentException, and in both cases nothing is written.
            Value = (ZENVEVEL.Interop.SurfaceOverflowUVManagerViewModel.GeometryType)(Enum.Parse(typeof(ZENVEVEL.Interop.SurfaceOverflowUVManagerViewModel.GeometryType), value));
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try {
                } finally {
                    base.Dispose(true);
                }
            }
            else
            {
                // No try-finally on this path; the call goes directly to the base.
                base.Dispose(false);
            }
        }
    }
}
