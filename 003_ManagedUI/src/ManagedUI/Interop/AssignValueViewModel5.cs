/*
 * Exposes the host's push-pull method as an enum Value, plus one command that sets it from a
 * string. The command's argument is parsed into the enum and assigned to Value, whose setter
 * writes an int into the host model, so no managed copy is kept.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Input;
using CNCSoftware.MVVM.Commands;

namespace ManagedUI.Interop
{
    public class AssignValueViewModel5
        : CommandViewModelBase
    {
        ICommand m_AssignValueCommand;

        public unsafe AssignValueViewModel5(global::IPrimitiveBlockManager.IEditablePushPullMethod* value)
            : base(value) {
            AssignValueCommand = new DelegateCommand<string>(OnAssignValueCommand);
        }

        [DisplayName("AssignValue")]
        public ICommand AssignValueCommand {
            get {
                return m_AssignValueCommand;
            }
            // Storing a non-null command registers a setter back to this property with the base as
            // a command destroyer. A different reference raises the change notice and disposes the
            // old command if it is IDisposable; the same reference does neither.
            private set {
                if (value != null)
                    RegisterCommandDestroyer(v => AssignValueCommand = v);

                var existingValue = m_AssignValueCommand;
                if (!Object.ReferenceEquals(existingValue, value)) {
                    m_AssignValueCommand = value;
                    RaisePropertyChanged("AssignValueCommand");

                    var existingDisposableValue = existingValue as IDisposable;
                    if (existingDisposableValue != null)
                        existingDisposableValue.Dispose();
                }
            }
        }

        /// <summary>
        /// Read and set on the host's value, so m_Value in the base class is not used through this
        /// type; its change comes back through the observer.
        /// </summary>
        public override unsafe ZENVEVEL.Interop.PrimitiveBlockManagerViewModel.PushPullMethod Value {
            get {
                return (ZENVEVEL.Interop.PrimitiveBlockManagerViewModel.PushPullMethod)RawNativeModel->Value.GetValue();
            }
            set {
                RawNativeModel->Value.SetValue((int)value);
            }
        }

        private void OnAssignValueCommand(string value) {
            // Enum.Parse is case-sensitive and throws ArgumentException for an unknown name; a
            // numeric string such as "1" parses even if unnamed.
            Value = (ZENVEVEL.Interop.PrimitiveBlockManagerViewModel.PushPullMethod)Enum.Parse(
                typeof(ZENVEVEL.Interop.PrimitiveBlockManagerViewModel.PushPullMethod), value);
        }

        protected override void Dispose(bool disposing) {
            base.Dispose(disposing);
        }
    }
}
