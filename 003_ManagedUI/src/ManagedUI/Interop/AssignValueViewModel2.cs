/*
 * Exposes one direction-method value held by the host to the UI. Value reads and writes the host's
 * int through RawNativeModel, casting it to and from the DirectionMethod enum. AssignValueCommand
 * lets a view set the value by member name. The command's setter hands itself to the base class's
 * command destroyers, so release later sets the property to null, raises a change event and
 * disposes the old command.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using System.Windows.Input;
using CNCSoftware.MVVM.Commands;
using ZENVEVEL.Interop;

namespace ManagedUI.Interop
{
    public class AssignValueViewModel2 : TrimToPlaneDirectionMethodValueBase
    {
        private ICommand m_AssignValueCommand;

        /// <summary>
        /// Reads and sets the host's value; AssignValue sets it by name.
        /// </summary>
        public unsafe AssignValueViewModel2(ISurfaceTrimToPlaneManager.IEditableDirectionMethod* value)
            : base(value)
        {
            // Assigning through the property setter rather than the field is what puts the command
            // into the base class's destroyer chain.
            AssignValueCommand = new DelegateCommand<string>(OnAssignValueCommand);
        }

        [System.ComponentModel.DisplayName("AssignValue")]
        public ICommand AssignValueCommand
        {
            get
            {
                return m_AssignValueCommand;
            }
            private set
            {
                // Each non-null assignment adds one more destroyer. The null assignment made by
                // that destroyer skips this step, so release never re-registers.
                if (value != null)
                {
                    RegisterCommandDestroyer(command => AssignValueCommand = command);
                }
                var oldValue = m_AssignValueCommand;
                if (oldValue != value)
                {
                    m_AssignValueCommand = value;
                    RaisePropertyChanged("AssignValueCommand");
                    (oldValue as IDisposable)?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// This override reads and sets the host's value, so the base class field behind Value is no
        /// longer read or written through this property.
        /// </summary>
        public override unsafe SurfaceTrimToPlaneManagerViewModel.DirectionMethod Value
        {
            // The host's int is cast straight to the enum. 0 gives Defined and 1 gives Opposite.
            // Any other number yields an unnamed enum value rather than an error.
            get { return (SurfaceTrimToPlaneManagerViewModel.DirectionMethod)RawNativeModel->Value.GetValue(); }
            set { RawNativeModel->Value.SetValue((int)value); }
        }

        private void OnAssignValueCommand(string value)
        {
            // Enum.Parse resolves the string against DirectionMethod, so "Opposite" becomes 1
            // before it reaches the host. An unknown name throws before Value is touched.
            Value = (SurfaceTrimToPlaneManagerViewModel.DirectionMethod)Enum.Parse(SurfaceTrimToPlaneManagerViewModel.DirectionMethod.Defined.GetType(), value);
            GC.KeepAlive(this);
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                base.Dispose(true);
            }
            else
            {
                base.Dispose(false);
            }
        }
    }
}
