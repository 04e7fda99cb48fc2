/*
 * Base for the trimmed-edge-extend view models. It owns the native model and its observer, raises
 * PropertyChanged and ErrorsChanged for subclasses, and gathers per-property destroyer delegates.
 * Subclass Destroy...Property methods set m_InPropertyDestroyer and notify through
 * RaisePropertyChanged. Dispose(true) runs DisposeProperties, then disposes the observer, then the
 * native model.
 */
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;

namespace ManagedUI.Interop
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public unsafe partial class TrimmedEdgeExtendViewModelBase : IViewModelBase, IDisposable
    {
        /// <summary>
        /// These fields are static and not readonly, so every instance shares them and any
        /// assignment changes them for all instances.
        /// </summary>
        public static string IsInvalidPropertyName;
        public static string ErrorSeverity;
        public static string WarningSeverity;
        public static string InformationSeverity;

        protected readonly global::TrimmedEdgeExtendNativeModel m_spNativeModel;
        protected global::IObservableModelProxy* m_pModelProxy;
        protected bool m_InPropertyDestroyer;
        private readonly global::TrimmedEdgeExtendModelObserver m_spModelObserver;
        private bool m_IsDisposed;
        private Action m_PropertyDestroyer;

        public virtual event PropertyChangedEventHandler PropertyChanged;

        protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            PropertyChanged?.Invoke(sender, e);
        }

        public virtual void RaisePropertyChanged(string propertyName)
        {
            raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;

        protected virtual void raise_ErrorsChanged(object sender, DataErrorsChangedEventArgs e)
        {
            ErrorsChanged?.Invoke(sender, e);
        }

        public void RaiseErrorsChanged(string propertyName)
        {
            raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
        }

        [Browsable(false)]
        public global::ISurfaceTrimmedEdgeExtendManager* RawNativeModel
        {
            get { return m_spNativeModel.GetTrimmedEdgeExtendManager(); }
        }

        /// <summary>
        /// Appends destroyer to m_PropertyDestroyer only when no equal delegate is already in its
        /// invocation list. Delegate equality compares target and method, so registering the same
        /// method of the same object twice leaves one entry. On the first call
        /// Delegate.Combine(null, destroyer) simply returns destroyer.
        /// </summary>
        protected void RegisterPropertyDestroyer(Action destroyer)
        {
            if (m_PropertyDestroyer == null || Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)
            {
                m_PropertyDestroyer = (Action)Delegate.Combine(m_PropertyDestroyer, destroyer);
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The nested finally blocks let the observer and native model be disposed even if
                // an earlier step throws. If a later step also throws, its exception replaces the
                // earlier one.
                try
                {
                    DisposeProperties();
                }
                finally
                {
                    try
                    {
                        ((IDisposable)m_spModelObserver).Dispose();
                    }
                    finally
                    {
                        ((IDisposable)m_spNativeModel).Dispose();
                    }
                }
            }
        }

        ~TrimmedEdgeExtendViewModelBase()
        {
            // With disposing false this class releases nothing. The native model and observer
            // objects each run their own finalizer.
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
