/*
 * Supplies view models for one host editable note type value. EditableNoteViewModelBase builds on
 * EditableNoteTypeViewModelBase, which owns the native handle and its change observer. It adds an
 * EnterKey command slot, a locally stored Value and plain status flags.
 * AssignableNoteTypeViewModel replaces Value with reads and writes on the host's value, and adds
 * an AssignValue command that parses a string into that value. Each command setter registers
 * itself with the base's command destroyer. At teardown the base calls it with null, so the
 * command is dropped and disposed.
 */
namespace ManagedUI.Interop
{
    using global::System;
    using global::System.Collections.Generic;
    using global::System.ComponentModel;
    using global::System.Linq;
    using global::System.Text;
    using global::System.Threading.Tasks;
    using global::System.Windows.Data;
    using global::System.Windows.Input;
    using global::ZENVEVEL.Interop;
    using global::CNCSoftware.MVVM.Commands;

    public abstract class EditableNoteViewModelBase : EditableNoteTypeViewModelBase, IDisposable
    {
        #region Commands
        private ICommand m_EnterKeyCommand;
        [DisplayName("EnterKey")]
        public ICommand EnterKeyCommand
        {
            get
            {
                return m_EnterKeyCommand;
            }
            // Private, so only this class assigns it. A non-null value registers a destroyer that
            // calls this setter again. At dispose the base calls it with null: the field is
            // swapped, the change is raised and the old command is disposed if it is IDisposable.
            // Setting null registers nothing, so that teardown call adds no new destroyer. Each
            // non-null set adds one more entry; later calls with null find the field already null
            // and do nothing.
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(command => EnterKeyCommand = command);
                }
                if (m_EnterKeyCommand != value)
                {
                    ICommand oldValue = m_EnterKeyCommand;
                    m_EnterKeyCommand = value;
                    // Raised before the old command is disposed, so bindings move to the new value
                    // first.
                    RaisePropertyChanged("EnterKeyCommand");
                    (oldValue as IDisposable)?.Dispose();
                }
            }
        }
        #endregion

        protected unsafe EditableNoteViewModelBase(global::IDraftingNoteManager.IEditableNoteType* value)
            : base(value)
        {
        }

        private DraftingNoteManagerViewModel.NoteType type;

        public virtual DraftingNoteManagerViewModel.NoteType Value
        {
            get { return type; }
            set
            {
                type = value;
            }
        }

        /// <summary>
        /// Plain auto-properties: setting any of these five raises no PropertyChanged.
        /// </summary>
        public bool IsEnabled { get; set; }
        public bool IsHardLocked { get; set; }
        public bool IsSoftLocked { get; set; }
        public bool HasSyntaxError { get; set; }
        public bool HasValue { get; set; }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }
    }

    public class AssignableNoteTypeViewModel : EditableNoteViewModelBase
    {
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
                if (value != null)
                {
                    RegisterCommandDestroyer(command => AssignValueCommand = command);
                }
                if (m_AssignValueCommand != value)
                {
                    ICommand oldValue = m_AssignValueCommand;
                    m_AssignValueCommand = value;
                    RaisePropertyChanged("AssignValueCommand");
                    (oldValue as IDisposable)?.Dispose();
                }
            }
        }

        public unsafe AssignableNoteTypeViewModel(global::IDraftingNoteManager.IEditableNoteType* value)
            : base(value)
        {
            // Assigned through the private setter so it is registered for disposal when the base
            // tears down.
            AssignValueCommand = new DelegateCommand<string>(OnAssignValueCommand);
        }

        /// <summary>
        /// Read and set on the host's value, so the base type field is never read through Value
        /// here.
        /// </summary>
        public override unsafe DraftingNoteManagerViewModel.NoteType Value { get => (DraftingNoteManagerViewModel.NoteType)RawNativeModel->Value.GetValue(); set => RawNativeModel->Value.SetValue((int)value); }

        private void OnAssignValueCommand(string value)
        {
            // Enum.Parse accepts a member name or a numeric string and throws on null or an
            // unknown name. For example "Point" becomes NoteType.Point, and the Value override
            // writes it to the host as its int value.
            Value = (DraftingNoteManagerViewModel.NoteType)Enum.Parse(DraftingNoteManagerViewModel.NoteType.Point.GetType(), value);
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }
    }
}
