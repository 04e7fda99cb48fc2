/*
 * Lets a view set a spacing method by name. A command created in the constructor parses the string
 * it receives into the enum and stores it through the virtual Value. Here Value is an
 * auto-property, so the parsed choice stays in this object unless a subclass overrides Value to
 * pass it on. The command property uses the same notify-then-dispose setter as the base.
 */
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Input;
using CNCSoftware.MVVM;
using ZENVEVEL.Interop;
using ManagedUI.Interop;


namespace ManagedUI.Interop
{
    public class EnumAssignViewModel : LineNormalChainSpacingMethodValueBase
    {
        /// <summary>
        /// The value is the host's; its assign command parses a name into it.
        /// </summary>
        public unsafe EnumAssignViewModel(IWireframeLineNormalChainManager.IEditableSpacingMethod* value)
            : base(value)
        {
            AssignValueCommand = new CNCSoftware.MVVM.Commands.DelegateCommand<string>(OnAssignValueCommand);
        }

        private void OnAssignValueCommand(string value)
        {
            // Enum.Parse is case-sensitive and throws on null or on an unknown name. For example,
            // "Height" gives SpacingMethod.Height, "1" gives Number, and "height" throws. The
            // assignment to Value is virtual, so an override decides where the result goes.
            Value = (WireframeLineNormalChainManagerViewModel.SpacingMethod)Enum.Parse(WireframeLineNormalChainManagerViewModel.SpacingMethod.Distance.GetType(), value);

            GC.KeepAlive(this);
        }

        private ICommand m_AssignValueCommand;

        [DisplayName("AssignValue")]
        public ICommand AssignValueCommand 
        {
            get 
            {
                return m_AssignValueCommand;
            }
            private set
            {
                // The callback lets the base reassign the command later through this setter, which
                // then disposes the one it replaces.
                if (null != value)
                    RegisterCommandDestroyer(command => AssignValueCommand = command);
                 
                if (m_AssignValueCommand != value)
                {
                    IDisposable previousCommand = m_AssignValueCommand as IDisposable;
                    m_AssignValueCommand = value;
                    RaisePropertyChanged("AssignValueCommand");
                    if (null != previousCommand)
                        previousCommand.Dispose();
                }

                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Overriding one auto-property with another gives this class its own backing field,
        /// separate from the base's.
        /// </summary>
        public override WireframeLineNormalChainManagerViewModel.SpacingMethod Value { get; set; }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // As in the base, nothing is released here, and the flag goes on unchanged.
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
            {
                base.Dispose(false);
            }
        }
    }
}
