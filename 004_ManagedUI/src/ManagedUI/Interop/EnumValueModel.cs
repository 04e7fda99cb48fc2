/*
 * Editable value whose Value reads and writes an integer in the host model as a SyncMethod, plus a
 * command that assigns a value from its name. The constructor builds that command and registers
 * its destroyer with the base, which can later clear it. Disposal marks this level as disposed and
 * then hands off to EditableValueModel's chain.
 */
using ManagedUI.Interop;
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using System.Xaml;
using SyncMethod = ZENVEVEL.ViewModels.SurfaceRuledLoftedManagerViewModel.SyncMethod;

namespace ManagedUI.Interop
{
    public partial class EnumValueModel : EditableValueModel
    {
        private bool m_IsDisposed;

        private ICommand m_AssignValueCommand;

        /// <summary>
        /// Reads and sets the host's value; AssignValue sets it by name.
        /// </summary>
        public unsafe EnumValueModel(ISurfaceRuledLoftedManager.IEditableSyncMethod* value)
            : base(value)
        {
            // DelegateCommand<string> passes the command parameter to OnAssignValueCommand;
            // RegisterPropertyDestroyer ignores the destroyer if it is already registered.
            m_AssignValueCommand = new CNCSoftware.MVVM.Commands.DelegateCommand<string>(OnAssignValueCommand);
            RegisterPropertyDestroyer(DestroyAssignValueCommandProperty);
        }

        [DisplayName("AssignValueCommand")]
        [Browsable(false)]
        public ICommand AssignValueCommand
        { 
            get
            {
                return m_AssignValueCommand;
            }
        }

        private void DestroyAssignValueCommandProperty()
        {
            m_InPropertyDestroyer = true;
            ICommand command = this.m_AssignValueCommand;
            this.m_AssignValueCommand = null;
            this.RaisePropertyChanged("AssignValueCommand");
            IDisposable disposable = command as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Casts between SyncMethod and the host's int on each access, so nothing is cached here
        /// and each read returns the host's current value.
        /// </summary>
        public override unsafe SyncMethod Value { get { return (SyncMethod)RawNativeModel->Value.GetValue(); } set { RawNativeModel->Value.SetValue((int)value); } }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                // The return still runs base.Dispose(true) in finally; base.Dispose(false) runs
                // only on the finalizer path.
                try
                {
                    DisposeManagedResources();
                    return;
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            try
            {
            }
            finally
            {
                base.Dispose(false);
            }
        }

        private void DisposeManagedResources()
        {
            if (!m_IsDisposed)
            {
                m_IsDisposed = true;
            }
        }

        private void OnAssignValueCommand(string value)
        {
            // Enum.Parse is case-sensitive here. For example, "EqualArcLength" sets
            // SyncMethod.EqualArcLength and writes its int to the host, an unknown name throws
            // ArgumentException, and null throws ArgumentNullException.
            Value = (SyncMethod)Enum.Parse(SyncMethod.EqualArcLength.GetType(), value);
            GC.KeepAlive(this);
        }
    }
}
