/*
 * Abstract view model for one original-surface-method setting. It carries an enter-key command,
 * the chosen method value and several state flags on top of the original-surface base. Its command
 * setter adds a clearing setter to the base class's destroyer chain. On disposal the command is
 * therefore set to null, which disposes it and announces the change.
 */
using ZENVEVEL.Interop;
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Windows.Input;

namespace ManagedUI.Interop
{
    public abstract class OriginalSurfaceMethodViewModelBase : OriginalSurfaceViewModelBase, IDisposable
    {
        private ICommand m_EnterKeyCommand;
        private ZENVEVEL.ViewModels.SurfaceFilletToCurvesManagerViewModel.OriginalSurfaceMethod m_Value;

        [DisplayName("EnterKey")]
        public ICommand EnterKeyCommand
        {
            get => m_EnterKeyCommand;
            // Every non-null assignment registers another setter, so two assignments give two
            // chain entries. On release the first entry clears and disposes the command; the
            // second sees null equal to null and does nothing.
            private set
            {
                if (value != null)
                    RegisterCommandDestroyer(command => EnterKeyCommand = command);

                var v = m_EnterKeyCommand;
                if (!ReferenceEquals(v, value))
                {
                    var disposable = v as IDisposable;

                    m_EnterKeyCommand = value;
                    RaisePropertyChanged(nameof(EnterKeyCommand));

                    disposable?.Dispose();
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Virtual, so a derived class can replace the storage. The setter raises no
        /// PropertyChanged, so bindings are not told of changes made through it.
        /// </summary>
        public virtual ZENVEVEL.ViewModels.SurfaceFilletToCurvesManagerViewModel.OriginalSurfaceMethod Value
        {
            get => this.m_Value;
            set => this.m_Value = value;
        }

        /// <summary>
        /// These flags are plain auto-properties that raise no change notification. MarshalAs U1
        /// marshals each as a one-byte boolean across interop.
        /// </summary>
        public bool IsEnabled { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }

        public bool IsHardLocked { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }

        public bool IsSoftLocked { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }

        public bool HasSyntaxError { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }

        public bool HasValue { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }

        /// <summary>
        /// With the try blocks empty, both branches only forward the flag to the base class, which
        /// releases nothing when the flag is false.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)]bool disposing)
        {
            if (disposing)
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
