/*
 * Adds an assign command to the sync-method editor. It parses a string parameter into a SyncMethod
 * and stores the result in Value. The command property follows the base-class pattern: it
 * registers a setter that teardown can call with null, raises PropertyChanged and disposes the
 * command it replaces. Dispose only forwards to the base.
 */
using static ISurfaceRuledLoftedManager;
using ZENVEVEL.Interop;
using NativeLayouts;
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using CNCSoftware.MVVM;
using static ZENVEVEL.ViewModels.SurfaceRuledLoftedManagerViewModel;

namespace ManagedUI.Interop {
    public class AssignableSyncMethodEditor : SyncMethodEditorBase {
        private ICommand m_AssignValueCommand;

        [System.ComponentModel.DisplayName("AssignValue")]
        public ICommand AssignValueCommand {
            get {
                return m_AssignValueCommand;
            }
            private set {
                // Registration happens only for non-null values, so the teardown call with null
                // does not register again. Each non-null assignment adds another delegate to the
                // combined destroyer.
                if (value != null)
                    RegisterCommandDestroyer(cmd => AssignValueCommand = cmd);
                ICommand command = m_AssignValueCommand;
                if (command != value) {
                    m_AssignValueCommand = value;
                    RaisePropertyChanged(nameof(AssignValueCommand));
                    // The old command is disposed only after the new one is stored and listeners
                    // have been notified.
                    if (command as IDisposable != null)
                        ((IDisposable) command).Dispose();
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// This auto-property keeps its own backing field, so the base's stored value is not used
        /// through this type, and no PropertyChanged is raised.
        /// </summary>
        public override SyncMethod Value {
            get; set;
        }

        private void OnAssignValueCommand(string value) {
            // Enum.Parse is case-sensitive and throws on any name that is not a SyncMethod member,
            // so the command parameter must be an exact name; for example "EqualArcLength" parses.
            Value = (SyncMethod) Enum.Parse(SyncMethod.EqualArcLength.GetType(), value);
            GC.KeepAlive(this);
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
            // Both branches only pass the same flag to the base; the empty try bodies do nothing.
            if (disposing)
                try {
                } finally {
                    base.Dispose(true);
                }
            else
                try {
                } finally {
                    base.Dispose(false);
                }
        }
    }
}
