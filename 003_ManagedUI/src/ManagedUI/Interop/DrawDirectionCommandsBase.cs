/*
 * Adds to the draw direction view model an enter key command slot, a locally stored Value that
 * subclasses can replace, and five plain state flags. The command setter ties into the base
 * class's teardown: each non-null assignment registers a destroyer that later sets the command
 * back to null, which disposes the old command. Disposal only forwards the disposing flag to the
 * base.
 */
using static ZENVEVEL.Interop.DraftingNoteManagerViewModel;
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Windows.Input;

namespace ManagedUI.Interop
{
    /// <summary>
	/// Editable state and enter key command of the draw direction view model
	/// </summary>
	public abstract class DrawDirectionCommandsBase : DrawDirectionViewModelBase, IDisposable
	{
		#region Properties
        private ICommand m_EnterKeyCommand;

        /// <summary>
        /// Backs Value only while it is not overridden; DrawDirectionCommands overrides Value to
        /// read and write the native model, so there this field keeps its default.
        /// </summary>
        private DrawDirection inst_Value;

        protected unsafe DrawDirectionCommandsBase(global::IDraftingNoteManager.IEditableDrawDirection* value)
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
                // Registers on every non-null assignment: after setting A then B, A is already
                // disposed, and at teardown the first destroyer sets null and disposes B, while
                // the second finds the field already null and changes nothing.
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

        public virtual DrawDirection Value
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
        /// These flags are plain auto-properties, so changing them raises no PropertyChanged and
        /// bindings only see values they read themselves.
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
            /// Releases the resources held by the DrawDirectionCommandsBase instance
            /// </summary>
            [HandleProcessCorruptedStateExceptions]
            protected override void Dispose(bool disposing)
            {
                                // Both branches only pass the flag on to the base, which does the
                                // actual release.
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
