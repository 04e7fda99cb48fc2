using CNCSoftware.MVVM;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows;

namespace ZENVEVEL.ViewModels
{
    /// <summary>
    /// View-model for the dynamic curve panel; it owns the chord height tolerance wrapper and
    /// disposes it when that property is destroyed.
    /// </summary>
    public class WireframeCurveDynamicManagerViewModel : DisposableViewModelBase
    {
        /// <summary>
        /// True if this instance is disposed, otherwise false.
        /// </summary>
        private bool m_IsDisposed;

        /// <summary>
        /// Backing Field for the ChordHeightTolerance property
        /// </summary>
        private ManagedUI.Interop.EditableDoubleViewModel m_ChordHeightTolerance;

        /// <summary>
        /// The tolerance is the manager's own value: the editable view model reads and sets it.
        /// </summary>
        public unsafe WireframeCurveDynamicManagerViewModel(IWireframeCurveDynamicManager* manager)
        {
            m_ChordHeightTolerance = new ManagedUI.Interop.EditableDoubleViewModel(manager->GetChordHeightTolerance());
        }

        public ManagedUI.Interop.EditableDoubleViewModel ChordHeightTolerance
        {
            get { return m_ChordHeightTolerance; }
        }

        /// <summary>
        /// Destroyes the Property itself.
        /// </summary>
        private void DestroyChordHeightToleranceProperty()
        {
            // The flag is set before anything else, so the base can tell that the following
            // property change comes from teardown and not from a user edit.
            m_InPropertyDestroyer = true;
            var lastWrapper = m_ChordHeightTolerance;
            m_ChordHeightTolerance = null;
            // Listeners are told the property is now null before the wrapper is disposed, so a
            // binding never reads a wrapper that is already disposed.
            RaisePropertyChanged("ChordHeightTolerance");
            if (lastWrapper != null)
            {
                lastWrapper.Dispose();
            }
            // Keeps this instance reachable until the end of the method, so it cannot be finalized
            // while the teardown is still running.
            System.GC.KeepAlive(this);
        }

        /// <summary>
        /// Disposes the View Model.
        /// </summary>
        /// <param name="disposing">Indicates if disposing is explicitly called.</param>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose(
            [MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // The managed flag is set in the try block, and the base dispose in the finally block
            // still runs if that step throws.
            try
            {
                // A second Dispose call and a finalizer call skip the managed step, but both still
                // reach the base dispose below.
                if (disposing && !m_IsDisposed)
                {
                    //
                    // Native model reference will be released by Dispose() method.
                    // Model observer will be automatically released.
                    //
                    DestroyChordHeightToleranceProperty();
                    m_IsDisposed = true;
                }
            }
            finally
            {
                // ReSharper disable once TryFinallyCanBeSimplified
                try
                {
                }
                finally
                {
                    // The base releases the native model and its observer, so this call must stay
                    // last and must always run.
                    base.Dispose(disposing);
                }
            }
        }
    }
}
