using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using CNCSoftware.MVVM;
using ManagedUI.Interop;
using ZENVEVEL.Interop;

namespace ManagedUI.Interop
{
    public class DirectionField : DirectionEditorBase
    {
        private ICommand m_AssignValueCommand;

        [DisplayName("AssignValue")]
        public ICommand AssignValueCommand
        {
            get { return m_AssignValueCommand; }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(command => AssignValueCommand = command);
                }
                ICommand previous = m_AssignValueCommand;
                if (previous != value)
                {
                    m_AssignValueCommand = value;
                    RaisePropertyChanged("AssignValueCommand");
                    IDisposable disposable = previous as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
            }
        }

        public override DraftingSmartDimensionsManagerViewModel.TextDirection Value { get; set; }

        private void OnAssignValueCommand(string value)
        {
            // Names are matched case-sensitively; numeric strings are accepted even when no member
            // has that value, and null or unknown text throws.
            Value = (DraftingSmartDimensionsManagerViewModel.TextDirection)Enum.Parse(typeof(DraftingSmartDimensionsManagerViewModel.TextDirection), value);
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
        {
            base.Dispose(A_0);
        }
    }
}
