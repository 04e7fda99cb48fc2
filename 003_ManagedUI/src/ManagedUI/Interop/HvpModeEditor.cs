/*
 * Concrete editor for an HVP mode value that reads and writes the value in the native model rather
 * than a managed field. The constructor creates an AssignValue command that parses an enum name
 * and assigns it through Value. Notification that Value changed comes from the model observer set
 * up in HvpModeViewModelBase, not from the setter.
 */
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using ZENVEVEL.Interop;
using CNCSoftware.MVVM.Commands;

namespace ManagedUI.Interop
{
    public class HvpModeEditor : HvpModeEditorBase
    {
        private ICommand m_AssignValueCommand;

        [DisplayName("AssignValue")]
        public ICommand AssignValueCommand
        {
            get => m_AssignValueCommand;
            private set
            {
                // A non-null command registers a setter so DestroyBindings can clear it with null.
                // The replaced command is disposed after PropertyChanged is raised.
                if (value != null)
                    RegisterCommandDestroyer(new Action<ICommand>(command => AssignValueCommand = command));
                ICommand assignValueCommand = m_AssignValueCommand;
                if (assignValueCommand == value)
                    return;
                ICommand commandToDispose = assignValueCommand;
                m_AssignValueCommand = value;
                RaisePropertyChanged("AssignValueCommand");
                (commandToDispose as IDisposable)?.Dispose();
            }
        }

        /// <summary>
        /// The base constructors wrap the pointer and start observing before this body runs. The
        /// command created here is registered for teardown by its setter.
        /// </summary>
        public unsafe HvpModeEditor(IDraftingSmartDimensionsManager.IEditableHvpMode* value)
            : base(value)
        {
            AssignValueCommand = new DelegateCommand<string>(OnAssignValueCommand);
        }

        /// <summary>
        /// Read and set on the host's value, so the base field is not read through Value.
        /// </summary>
        public override unsafe DraftingSmartDimensionsManagerViewModel.HvpMode Value
        {
            // The model stores an integer. The getter casts it to HvpMode and the setter casts
            // back, so HvpMode.Auto is stored as its underlying number.
            get => (DraftingSmartDimensionsManagerViewModel.HvpMode)RawNativeModel->Value.GetValue();
            // No PropertyChanged is raised here. Bindings learn of the change when the observed
            // model reports it.
            set => RawNativeModel->Value.SetValue((int)value);
        }

        private void OnAssignValueCommand(string value)
        {
            // For example, "Auto" parses to HvpMode.Auto and is written to the native model
            // through Value. An unknown name makes Enum.Parse throw ArgumentException before
            // anything is written.
            Value = (DraftingSmartDimensionsManagerViewModel.HvpMode)Enum.Parse(DraftingSmartDimensionsManagerViewModel.HvpMode.Auto.GetType(), value);
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Both branches forward the flag to base.Dispose, which reaches the base class
            // teardown.
            if (disposing)
            {
                try
                {
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
                base.Dispose(false);
        }
    }
}
