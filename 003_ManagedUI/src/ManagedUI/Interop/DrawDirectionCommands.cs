using static ZENVEVEL.Interop.DraftingNoteManagerViewModel;
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Windows.Input;
using CNCSoftware.MVVM.Commands;

namespace ManagedUI.Interop
{
    /// <summary>
	/// Draw direction view model with a command that assigns the value by its name
	/// </summary>
    public class DrawDirectionCommands : DrawDirectionCommandsBase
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
                    // Each non-null assignment chains a setter that clears this command at
                    // release.
                    RegisterCommandDestroyer(setter: command => AssignValueCommand = command);
                }
                if ((m_AssignValueCommand != value))
                {
                    var oldValue = m_AssignValueCommand;
                    m_AssignValueCommand = value;
                    RaisePropertyChanged(nameof(AssignValueCommand));
                    (oldValue as IDisposable)?.Dispose();
                }
            }
        }

        public unsafe DrawDirectionCommands(global::IDraftingNoteManager.IEditableDrawDirection* value)
            : base(value)
        {
            AssignValueCommand = new DelegateCommand<string>(OnAssignValueCommand);
        }

        /// <summary>
        /// Read and set on the host's value, which hides the base field from Value.
        /// </summary>
        public override unsafe DrawDirection Value
        {
            get => (DrawDirection)RawNativeModel->Value.GetValue();
            set => RawNativeModel->Value.SetValue((int)value);
        }
        #endregion

        private void OnAssignValueCommand(string value)
        {
            // Enum.Parse is case sensitive and throws on null, empty or unknown names; undefined
            // numeric strings still parse.
            Value = (DrawDirection)Enum.Parse(typeof(DrawDirection), value);
        }

        /// <summary>
        /// Releases the resources held by the DrawDirectionCommands instance
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }
    }
}
