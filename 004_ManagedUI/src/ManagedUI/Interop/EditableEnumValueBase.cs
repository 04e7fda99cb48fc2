using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Windows.Input;
using ZENVEVEL.ViewModels;
using static System.Enum;

namespace ManagedUI.Interop
{
    /// <summary>
    /// Implements the managed wrapper class for an editable enum value view model.
    /// </summary>
    public partial class EditableEnumValueBase : EditableValueBase3
    {
        #region [DisplayName("AssignValueCommand")]

        /// <summary>
        /// Holds the member variable for property AssignValueCommand.
        /// </summary>
        private ICommand m_AssignValueCommand;

        /// <summary>
        /// Get the value of property AssignValueCommand.
        /// </summary>
        [Browsable(false)]
        [DisplayName(@"AssignValueCommand")]
        public ICommand AssignValueCommand
        {
            get { return m_AssignValueCommand; }
        }

        /// <summary>
        /// Destroys the value of property AssignValueCommand.
        /// </summary>
        private void DestroyAssignValueCommandProperty()
        {
            // Marks that a destroyer ran; the flag is shared with the base class and never reset.
            m_InPropertyDestroyer = true;

            // The field is cleared before notifying, so bindings read null rather than a command
            // that is being disposed.
            ICommand spAssignValueCommand = m_AssignValueCommand;
            m_AssignValueCommand = null;
            RaisePropertyChanged("AssignValueCommand");
            (spAssignValueCommand as IDisposable)?.Dispose();
            GC.KeepAlive(this);
        }

        #endregion

        #region Property Value

        /// <summary>
        /// Get/Set the value of property Value: read and set on the host's value, whose change
        /// comes back through the base's observer.
        /// </summary>
        public override unsafe WireframeSplineSimplifyManagerViewModel.OriginalSplineMethod Value
        {
            get { return (WireframeSplineSimplifyManagerViewModel.OriginalSplineMethod)m_pValue->GetValue(); }
            set { m_pValue->SetValue((int)value); }
        }

        #endregion

        #region Method OnAssignValueCommand

        /// <summary>
        /// Invokes the AssignValueCommand.
        /// </summary>
        /// <param name="value">Specifies the dialog option as <see cref="string"/>.</param>
        private void OnAssignValueCommand(string value)
        {
            // Enum.Parse is case-sensitive and accepts either a member name such as "Keep" or a
            // number such as "1". A null value throws ArgumentNullException; an unknown name
            // throws ArgumentException, and Value is then left unchanged. A numeric string outside
            // 0..2 is accepted as it is.
            Value = (WireframeSplineSimplifyManagerViewModel.OriginalSplineMethod) Parse(
                typeof(WireframeSplineSimplifyManagerViewModel.OriginalSplineMethod), value);
            // Keeps this instance alive until the assignment has finished.
            GC.KeepAlive(this);
        }

        #endregion

        #region Disposable Support

        /// <summary>
        /// Set to true when disposed.
        /// </summary>
        private bool m_IsDisposed;

        /// <summary>
        /// Forwards Dispose requests.
        /// </summary>
        /// <param name="isDisposing"></param>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool isDisposing)
        {
            // Only records the disposed state; the base class always runs, on both the managed and
            // the finalizer path.
            if (isDisposing)
            {
                if (!m_IsDisposed)
                {
                    m_IsDisposed = true;
                }
            }
            base.Dispose(isDisposing);
        }

        #endregion
    }
}
