/*
 * Gives the push-pull-method editors a shared base. The host's editable value goes up to
 * NativeViewModelBase10, and the base adds an EnterKey command whose replacement notifies and
 * disposes the old one. Value and the status flags are plain storage. Derived editors such as
 * AssignValueViewModel5 override Value to read and write the host instead.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Input;

namespace ManagedUI.Interop
{
    public abstract class CommandViewModelBase
        : NativeViewModelBase10, IDisposable
    {
        ICommand m_EnterKeyCommand;
        ZENVEVEL.Interop.PrimitiveBlockManagerViewModel.PushPullMethod m_Value;

        protected unsafe CommandViewModelBase(global::IPrimitiveBlockManager.IEditablePushPullMethod* value)
            : base(value) {
        }

        [DisplayName("EnterKey")]
        public ICommand EnterKeyCommand {
            get {
                return m_EnterKeyCommand;
            }
            private set {
                // Each non-null assignment registers another destroyer, so a command assigned
                // twice leaves two registrations.
                if (value != null)
                    RegisterCommandDestroyer(v => EnterKeyCommand = v);

                // Unlike the deferred list in the block manager, the old command is disposed right
                // after the event, inside the equality check.
                var existingValue = m_EnterKeyCommand;
                // The comparison is by reference. Setting the current instance again raises
                // nothing and disposes nothing. Setting null after a command raises the event and
                // disposes the old one.
                if (!Object.ReferenceEquals(existingValue, value)) {
                    m_EnterKeyCommand = value;
                    RaisePropertyChanged("EnterKeyCommand");

                    var existingDisposableValue = existingValue as IDisposable;
                    if (existingDisposableValue != null)
                        existingDisposableValue.Dispose();
                }
            }
        }

        /// <summary>
        /// Plain field storage with no change notification. Derived classes may override it.
        /// </summary>
        public virtual ZENVEVEL.Interop.PrimitiveBlockManagerViewModel.PushPullMethod Value {
            get {
                return m_Value;
            }
            set {
                m_Value = value;
            }
        }

        /// <summary>
        /// These flags are auto-properties: they hold what is set, are not read from the host and
        /// raise no PropertyChanged.
        /// </summary>
        public bool IsEnabled { get; set; }

        public bool IsHardLocked { get; set; }

        public bool IsSoftLocked { get; set; }

        public bool HasSyntaxError { get; set; }

        public bool HasValue { get; set; }

        /// <summary>
        /// Adds nothing here; teardown is wholly the base class's.
        /// </summary>
        protected override void Dispose(bool disposing) {
            base.Dispose(disposing);
        }
    }
}
