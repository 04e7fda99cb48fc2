/*
 * Adds an assign-value command to the original-surface-method view model and stores its own method
 * value, which is parsed from the command's string argument. The command setter registers with the
 * base class's destroyer chain. Disposal therefore sets the command back to null, which disposes
 * it and raises PropertyChanged.
 */
using ZENVEVEL.Interop;
using System;
using System.ComponentModel;
using System.Security;
using System.Runtime;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;

namespace ManagedUI.Interop
{
    public class OriginalSurfaceMethodBaseViewModel : OriginalSurfaceMethodViewModelBase
    {
        private ICommand m_AssignValueCommand;

        [DisplayName("AssignValue")]
        public ICommand AssignValueCommand
        {
            get => m_AssignValueCommand;
            // A non-null command registers a clearing setter. The new command is stored and
            // PropertyChanged fires before the old command is disposed, so handlers are notified
            // while the old one still works.
            private set
            {
                if (value != null)
                    RegisterCommandDestroyer(command => AssignValueCommand = command);

                var oldValue = m_AssignValueCommand;
                if (!ReferenceEquals(oldValue, value))
                {
                    var disposable = oldValue as IDisposable;

                    m_AssignValueCommand = value;
                    RaisePropertyChanged(nameof(AssignValueCommand));

                    disposable?.Dispose();
                }

                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// This auto-property has its own backing storage. Values set here do not reach the base
        /// class's m_Value field.
        /// </summary>
        public override ZENVEVEL.ViewModels.SurfaceFilletToCurvesManagerViewModel.OriginalSurfaceMethod Value { get; set; }

        private void OnAssignValueCommand(string value)
        {
            // The name match is case-sensitive; a null or unknown name throws. A numeric string
            // such as "2" parses even if no member has that value.
            Value = (ZENVEVEL.ViewModels.SurfaceFilletToCurvesManagerViewModel.OriginalSurfaceMethod)Enum.Parse(typeof(ZENVEVEL.ViewModels.SurfaceFilletToCurvesManagerViewModel.OriginalSurfaceMethod), value);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// There is no cleanup of its own here; each branch only forwards the disposing flag to the
        /// base class.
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
                base.Dispose(false);
            }
        }
    }
}
