/*
 * Adds an auto-select-solution flag and a length value to the OK/Apply/Cancel/Help dialog base for
 * the line-bisect manager. Each Destroy...Property method sets the destroyer flag, clears its
 * field, raises PropertyChanged for that name and then disposes the old sub-view model. Dispose
 * marks this level disposed and hands on to DialogViewModelBase8, which goes on to release the
 * observer and native model handles.
 */
namespace ZENVEVEL.ViewModels {
    using System;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;

    public class WireframeLineBisectManagerViewModel : DialogViewModelBase8 {
        /// <summary>Has this ViewModel been disposed?</summary>
        private bool m_IsDisposed;

        private ManagedUI.Interop.EditableBoolViewModel m_AutoSelectSolution;

        private ManagedUI.Interop.EditableDoubleViewModel m_Length;

        private void Dispose_Derived() {
            if (!this.m_IsDisposed) {
                this.m_IsDisposed = true;
            }
        }

        private void Finalize_Derived() { }

        private void DestroyAutoSelectSolutionProperty() {
            base.m_InPropertyDestroyer = true;

            // The field is taken into a local and nulled before notifying, so bindings re-reading
            // AutoSelectSolution get null and not an object about to be disposed.
            ManagedUI.Interop.EditableBoolViewModel holder = this.m_AutoSelectSolution;
            this.m_AutoSelectSolution = null;

            this.RaisePropertyChanged("AutoSelectSolution");

            (holder as IDisposable)?.Dispose();

            GC.KeepAlive(this);
        }

        private void DestroyLengthProperty() {
            base.m_InPropertyDestroyer = true;

            // Same sequence for Length; only an IDisposable holder is disposed.
            ManagedUI.Interop.EditableDoubleViewModel holder = this.m_Length;
            this.m_Length = null;

            this.RaisePropertyChanged("Length");

            (holder as IDisposable)?.Dispose();

            GC.KeepAlive(this);
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
            // base.Dispose(true) sits in finally so the base handles are released even if setting
            // the flag throws; the false branch forwards to base.Dispose(false).
            if (disposing) {
                try {
                    if (!this.m_IsDisposed) {
                        this.m_IsDisposed = true;
                    }
                }
                finally {
                    base.Dispose(true);
                }
            }
            else {
                try {}
                finally {
                    base.Dispose(false);
                }
            }
        }
    }
}
