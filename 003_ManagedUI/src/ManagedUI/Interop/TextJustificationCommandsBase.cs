/*
 * Adds to the text justification view model an enter key command slot, a locally stored Value that
 * subclasses can replace, and five plain state flags. Its command setter hooks into the base
 * teardown: each non-null assignment registers a destroyer that later sets the command to null,
 * and replacing a command disposes the previous one. Disposal only passes the disposing flag on to
 * the base.
 */
using static ZENVEVEL.Interop.DraftingNoteManagerViewModel;
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Windows.Input;

namespace ManagedUI.Interop
{
    /// <summary>
	/// Editable state and enter key command of the text justification view model
	/// </summary>
	public abstract class TextJustificationCommandsBase : TextJustificationViewModelBase, IDisposable
	{
		#region Properties
        private ICommand m_EnterKeyCommand;

        /// <summary>
        /// Used only while Value is not overridden; TextJustificationCommands overrides Value to go
        /// through the native model, so there this field stays at its default.
        /// </summary>
        private TextJustification inst_Value;

        protected unsafe TextJustificationCommandsBase(global::IDraftingNoteManager.IEditableTextJustification* value)
            : base(value)
        {
        }

        [DisplayName("EnterKey")]
        public ICommand EnterKeyCommand
        {
            get
            {
                return m_EnterKeyCommand;
            }
            private set
            {
                // Registers on each non-null assignment: after setting A then B, A is already
                // disposed, and at teardown the first destroyer nulls and disposes B while the
                // second sees null equal null and does nothing.
                if ((value != null))
                {
                    RegisterCommandDestroyer(setter: command => EnterKeyCommand = command);
                }
                if ((m_EnterKeyCommand != value))
                {
                    var oldValue = m_EnterKeyCommand;
                    m_EnterKeyCommand = value;
                    RaisePropertyChanged(nameof(EnterKeyCommand));
                    (oldValue as IDisposable)?.Dispose();
                }
            }
        }

        public virtual TextJustification Value
        {
            get
            {
                return inst_Value;
            }
            set
            {
                inst_Value = value;
            }
        }

        /// <summary>
        /// Plain auto-properties: writing them raises no PropertyChanged, so bound views don't
        /// learn of changes on their own.
        /// </summary>
        public bool IsEnabled
        {
            get; set;
        }

        public bool IsHardLocked
        {
            get; set;
        }

        public bool IsSoftLocked
        {
            get; set;
        }

        public bool HasSyntaxError
        {
            get; set;
        }
        
        public bool HasValue
        {
            get; set;
        }
        #endregion Properties
        
        /// <summary>
            /// Releases the resources held by the TextJustificationCommandsBase instance
            /// </summary>
            [HandleProcessCorruptedStateExceptions]
            protected override void Dispose(bool disposing)
            {
                                // Either branch just forwards the flag to the base Dispose, where
                                // the release work happens.
                                if ((disposing == true))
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
                    try
                    {
                    }
                    finally
                    {
                        base.Dispose(false);
                    }
                }
            }
	}
}
