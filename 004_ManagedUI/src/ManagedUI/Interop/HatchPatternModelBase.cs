/*
 * Provides a base view model over a native hatch pattern reference, held by a HatchPatternHandle,
 * with a ResettableNativeHandle as its observer. It raises PropertyChanged and ErrorsChanged
 * through overridable helpers. RawNativeModel exposes the pointer that the handle stores.
 * Dispose(true) releases managed resources, then the observer, then the native model, each inside
 * a finally block of the step before. A false argument releases nothing here.
 */
namespace ManagedUI.Interop
{
    using System;
    using System.ComponentModel;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class HatchPatternModelBase : IViewModelBase, IDisposable
    {
        #region Constants
        public static string IsInvalidPropertyName;
        public static string ErrorSeverity;
        public static string WarningSeverity;
        public static string InformationSeverity;
        #endregion Constants

        #region My Fields
        /// <summary>
        /// Released last, so the observer is gone before the model it watches.
        /// </summary>
        protected readonly HatchPatternHandle m_spNativeModel;
        protected unsafe IObservableModelProxy* m_pModelProxy = null;
        protected bool m_InPropertyDestroyer = false;
        /// <summary>
        /// Unlike the other model bases, this observer is held through ResettableNativeHandle and
        /// not a typed observer handle.
        /// </summary>
        private readonly ResettableNativeHandle m_spModelObserver;
        private bool m_IsDisposed;
        private Action m_PropertyDestroyer;
        #endregion My Fields

        #region My Methods
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposeManagedResources)
        {
            // Derived classes pass false from their own false branch; at this level that call has
            // no effect.
            if (disposeManagedResources)
            {
                try
                {
                    DisposeManagedResources();
                }
                finally
                {
                    // The nested finally blocks keep the order observer first, model second,
                    // whatever the earlier step does.
                    try
                    {
                        m_spModelObserver.Dispose();
                    }
                    finally
                    {
                        try
                        {
                            m_spNativeModel.Dispose();
                        }
                        finally
                        {
                        }
                    }
                }
            }
        }

        public void Dispose()
        {
            Dispose(true);
            // Suppressed after full disposal so the finalizer does not also run.
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
        #endregion My Methods
        #region ViewModel Generated Methods and Fields
        public virtual event PropertyChangedEventHandler PropertyChanged;
        protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            // A local copy of the event prevents a null invocation if the last handler is removed
            // after the check.
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null)
            {
                handler(sender, args);
            }
        }

        public virtual void RaisePropertyChanged(string propertyName)
        {
            raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;
        protected virtual void raise_ErrorsChanged(object sender, DataErrorsChangedEventArgs args)
        {
            EventHandler<DataErrorsChangedEventArgs> handler = this.ErrorsChanged;
            if (handler != null)
            {
                handler(sender, args);
            }
        }
        [Browsable(false)]
        public unsafe IHatchPatternReference* RawNativeModel { get { var result = m_spNativeModel.GetPointer(); GC.KeepAlive(this); return result; } }

        public void RaiseErrorsChanged(string propertyName)
        {
            raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
        }
        #endregion ViewModel Generated Methods and Fields
    }
}
