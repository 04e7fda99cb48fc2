/*
 * Concrete editor for an arc symbol method value. It adds an AssignValue command that parses an
 * enum name into Value. It relies on ArcSymbolMethodEditorBase and ArcSymbolMethodViewModelBase
 * for change notification, command teardown and release of the native handles.
 */
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using ZENVEVEL.Interop;

namespace ManagedUI.Interop
{
    public class ArcSymbolMethodEditor : ArcSymbolMethodEditorBase
    {
        private ICommand m_AssignValueCommand;

        /// <summary>
        /// This auto-property override keeps its own storage. It reads and writes neither the base
        /// m_Value field nor the native model.
        /// </summary>
        public override DraftingSmartDimensionsManagerViewModel.ArcSymbolMethod Value
        {
            get;
            set;
        }

        [DisplayName("AssignValue")]
        public ICommand AssignValueCommand
        {
            get => m_AssignValueCommand;
            private set
            {
                // A non-null command registers a setter, so DestroyBindings can later pass null
                // and clear it. The replaced command is disposed only after PropertyChanged has
                // announced the new value.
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

        private void OnAssignValueCommand(string value)
        {
            // Enum.Parse resolves a member name, so "Radius" gives ArcSymbolMethod.Radius. Radius
            // here only supplies the enum type. A string that is neither a member name nor a
            // number makes Enum.Parse throw.
            Value = (DraftingSmartDimensionsManagerViewModel.ArcSymbolMethod)Enum.Parse(DraftingSmartDimensionsManagerViewModel.ArcSymbolMethod.Radius.GetType(), value);
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Both branches end in base.Dispose with the same flag, which reaches the view model
            // base's teardown.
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
