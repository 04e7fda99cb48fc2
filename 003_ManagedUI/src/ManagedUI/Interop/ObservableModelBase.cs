/*
 * Exposes change notifications for bindings and wraps a native spline-modify manager reached
 * through m_spNativeModel, whose pointer RawNativeModel reads afresh on each get. Dispose(true)
 * runs the managed teardown, which calls the command destroyer and each property destroyer with
 * null and then resets the native handle. It then disposes the observer handle and the native
 * handle, with nested finally blocks so that a throw in one step does not skip the later ones.
 * Dispose(false) releases nothing here.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;

namespace ManagedUI.Interop
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class SplineModifyNativeViewModel : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable
    {
        /// <summary>
        /// Both events are virtual, and raising either with no subscribers does nothing because of
        /// the null-conditional invoke.
        /// </summary>
        public virtual event PropertyChangedEventHandler PropertyChanged;
        public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;

        protected readonly NativeSplineModifyManagerHandle m_spNativeModel;
        private readonly NativeModelObserverHandle8 m_spModelObserverImpl;
        private bool m_IsDisposed;
        /// <summary>
        /// Invoked once with null during teardown and then cleared, so a later teardown skips it.
        /// </summary>
        private Action<ICommand> m_CommandDestroyer;
        /// <summary>
        /// Each entry is called through DynamicInvoke with one null argument, so every delegate
        /// must take exactly one parameter that accepts null; a delegate with a different parameter
        /// count throws at teardown.
        /// </summary>
        private readonly List<Delegate> m_PropertyDestroyers;

        [SpecialNameAttribute]
        protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            PropertyChanged?.Invoke(sender, args);
        }

        public virtual void RaisePropertyChanged(string propertyName)
        {
            raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        [SpecialNameAttribute]
        protected virtual void raise_ErrorsChanged(object sender, DataErrorsChangedEventArgs args)
        {
            ErrorsChanged?.Invoke(sender, args);
        }

        public void RaiseErrorsChanged(string propertyName)
        {
            raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
        }

        public unsafe IWireframeSplineModifyManager* RawNativeModel
        {
            get
            {
                IWireframeSplineModifyManager* result = m_spNativeModel.GetModifyManager();

                // GC.KeepAlive keeps this object reachable until the pointer has been read from
                // the handle.
                GC.KeepAlive(this);

                return result;
            }
        }

        #region DESTRUCTOR

        private void Dispose_Protected_Managed()
        {
            if (m_CommandDestroyer != null)
            {
                m_CommandDestroyer(null);
                m_CommandDestroyer = null;
            }

            foreach (Delegate destroyer in m_PropertyDestroyers)
            {
                destroyer.DynamicInvoke(new object[] { null });
            }

            m_spNativeModel.reset();

            // Only records that teardown ran; the steps above do not check it.
            if (!m_IsDisposed)
            {
                m_IsDisposed = true;
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    Dispose_Protected_Managed();
                }
                finally
                {
                    // The inner finally disposes the native handle even when disposing the
                    // observer handle throws.
                    try
                    {
                        m_spModelObserverImpl.Dispose();
                    }
                    finally
                    {
                        m_spNativeModel.Dispose();
                    }
                }
            }
        }

        public void Dispose()
        {
            Dispose(true);

            GC.SuppressFinalize(this);

            GC.KeepAlive(this);
        }
        #endregion

        public virtual bool HasErrors
        {
            get
            {
                return false;
            }
        }

        public virtual System.Collections.IEnumerable GetErrors(string propertyName)
        {
            // No errors are recorded on this view model: HasErrors is always false.
            return System.Array.Empty<object>();
        }
    }
}
