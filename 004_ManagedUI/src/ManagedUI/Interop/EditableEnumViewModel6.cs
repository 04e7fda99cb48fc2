/*
 * Adds a string-driven way to set the enum editor's value: OnAssignValueCommand parses an enum
 * name into SpacingMethod and stores it through the overriding Value auto-property, which keeps
 * its own storage rather than the base m_Value field. Teardown runs derived-first: Dispose marks
 * this level disposed only when disposing is true, then hands off to the base class inside
 * finally. DestroyAssignValueCommandProperty clears the command field, announces the change and
 * only then disposes the old command.
 */
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Windows.Input;
using SpacingMethod = ZENVEVEL.Interop.WireframeCurveSliceAlongCurveManagerViewModel.SpacingMethod;

namespace ManagedUI.Interop
{
    public abstract class EditableEnumViewModel6 : EditableEnumViewModelBase4
    {
        #region Fields

        private bool m_IsDisposed;

        private ICommand m_AssignValueCommand;

        #endregion Fields

        private void SynthesizedDestroy()
        {
            if (!m_IsDisposed)
            {
                m_IsDisposed = true;
            }
        }

        private void SynthesizedCommands()
        {
        }

        #region AssignValueCommand command property

        /// <summary>
        /// Gets the AssignValueCommand command.
        /// </summary>
        [DisplayName("AssignValueCommand")]
        [Browsable(false)]
        public ICommand AssignValueCommand { get { return m_AssignValueCommand; } }
        #endregion AssignValueCommand property

        #region DestroyAssignValueCommandProperty

        private void DestroyAssignValueCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand Destroy_AssignValueCommand = m_AssignValueCommand;
            m_AssignValueCommand = null;
            RaisePropertyChanged("AssignValueCommand");
            (Destroy_AssignValueCommand as IDisposable)?.Dispose();
            GC.KeepAlive(this);
        }

        #endregion DestroyAssignValueCommandProperty

        #region Value value property

        /// <summary>
        /// Overrides with its own auto-implemented backing field, so reads and writes through Value
        /// at this level bypass the base class's m_Value; base code that reads the virtual Value,
        /// such as DebuggerDisplay, sees this storage.
        /// </summary>
        public override SpacingMethod Value { get; set; }

        #endregion Value property

        #region AssignValueCommand command method

        private void OnAssignValueCommand(string value)
        {
            // Enum.Parse here is case-sensitive: a name such as "Points" yields that member, text
            // matching no member throws ArgumentException and null throws ArgumentNullException,
            // and in each failing case Value is left unchanged.
            Value = (SpacingMethod)Enum.Parse(typeof(SpacingMethod), value);

            GC.KeepAlive(this);
        }

        #endregion AssignValueCommand command method

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing)
                {
                    SynthesizedDestroy();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }
    }
}
