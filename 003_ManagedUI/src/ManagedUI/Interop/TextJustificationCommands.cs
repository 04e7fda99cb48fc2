using static ZENVEVEL.Interop.DraftingNoteManagerViewModel;
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Windows.Input;
using CNCSoftware.MVVM.Commands;

namespace ManagedUI.Interop
{
    /// <summary>
	/// Text justification view model with a command that assigns the value by its name
	/// </summary>
    public class TextJustificationCommands : TextJustificationCommandsBase
    {
		#region Properties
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
                if ((value != null))
                {
                    // Each non-null assignment chains another setter that clears this command at
                    // release.
                    RegisterCommandDestroyer(setter: command => AssignValueCommand = command);
                }
                if ((m_AssignValueCommand != value))
                {
                    var oldValue = m_AssignValueCommand;
                    m_AssignValueCommand = value;
                    // Raised before the old command is disposed.
                    RaisePropertyChanged(nameof(AssignValueCommand));
                    (oldValue as IDisposable)?.Dispose();
                }
            }
        }

        public unsafe TextJustificationCommands(global::IDraftingNoteManager.IEditableTextJustification* value)
            : base(value)
        {
            AssignValueCommand = new DelegateCommand<string>(OnAssignValueCommand);
        }

        /// <summary>
        /// Read and set on the host's value; the base inst_Value is no longer read through Value.
        /// </summary>
        public override unsafe TextJustification Value
        {
            get => (TextJustification)RawNativeModel->Value.GetValue();
            set => RawNativeModel->Value.SetValue((int)value);
        }
        #endregion

        private void OnAssignValueCommand(string value)
        {
            // Enum.Parse is case sensitive here and throws on null, empty or unknown names;
            // numeric strings parse even if undefined.
            Value = (TextJustification)Enum.Parse(typeof(TextJustification), value);
        }

        /// <summary>
        /// Releases the resources held by the TextJustificationCommands instance
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }
    }
}
