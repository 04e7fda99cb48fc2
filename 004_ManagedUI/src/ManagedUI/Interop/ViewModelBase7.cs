using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace ManagedUI.Interop
{
    /// <summary>
    /// Represents a class that wraps native <see cref="IWireframeLineNormalChainManager"/>.
    /// </summary>
    [global::System.ComponentModel.TypeConverter(typeof(global::System.ComponentModel.ExpandableObjectConverter))]
    public partial class ViewModelBase7 : IViewModelBase, IDisposable
    {
        #region [ Constants ]

        /// <summary>
        /// The property Name for the IsInvalid property.
        /// </summary>
        public static string IsInvalidPropertyName;

        /// <summary>
        /// A keyword specifying an 'Error' validation error message.
        /// </summary>
        public static string ErrorSeverity;

        /// <summary>
        /// A keyword specifying a 'Warning' validation error message.
        /// </summary>
        public static string WarningSeverity;

        /// <summary>
        /// A keyword specifying an 'Information' validation error message.
        /// </summary>
        public static string InformationSeverity;

        #endregion

        #region [ Fields ]

        /// <summary>
        /// The native model held by this instance.
        /// </summary>
        protected readonly global::NativeLineChainModelHandle m_spNativeModel;

        /// <summary>
        /// The proxy of the observable native model.
        /// </summary>
        protected unsafe global::IObservableModelProxy* m_pModelProxy;

        /// <summary>
        /// A value specifying whether a property destroyer is running.
        /// </summary>
        protected bool m_InPropertyDestroyer;

        private readonly global::NativeLineChainObserverHandle m_spModelObserver;

        private bool m_IsDisposed;

        private Action m_PropertyDestroyer;

        #endregion

        #region [ Delegates and Events ]

        /// <summary>
        /// Occurs when the value of a property changes.
        /// </summary>
        public virtual event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises the <see cref="ViewModelBase7.PropertyChanged"/> event.
        /// </summary>
        ///<param name ="sender">Value at index 0</param>
        /// <param name ="args">Value at index 1</param>
        protected virtual void raise_PropertyChanged(object sender, global::System.ComponentModel.PropertyChangedEventArgs args)
        {
            // Copying the event to a local before the null test keeps a handler removed on another
            // thread between the test and the call from causing a null reference.
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler(sender, args);
            }
        }

        /// <summary>
        /// Raises the <see cref="ViewModelBase7.PropertyChanged"/> event.
        /// </summary>
        /// <param name="propertyName">The name of the property that changed.</param>
        public virtual void RaisePropertyChanged(string propertyName)
        {
            // The sender is always this instance, so a binding can tell which view model raised
            // the change.
            raise_PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Occurs when validation errors have changed for a property or for the entire class.
        /// </summary>
        public virtual event EventHandler<global::System.ComponentModel.DataErrorsChangedEventArgs> ErrorsChanged;

        /// <summary>
        /// Raises the <see cref="ViewModelBase7.ErrorsChanged"/> event.
        /// </summary>
        ///<param name ="sender">Value at index 0</param>
        /// <param name ="args">Value at index 1</param>
        protected virtual void raise_ErrorsChanged(object sender, global::System.ComponentModel.DataErrorsChangedEventArgs args)
        {
            // Copied to a local for the same reason as the property-changed handler: the null test
            // and the call see the same delegate.
            var handler = ErrorsChanged;
            if (handler != null)
            {
                handler(sender, args);
            }
        }

        /// <summary>
        /// Raises the <see cref="ViewModelBase7.ErrorsChanged"/> event.
        /// </summary>
        /// <param name="propertyName">The name of the property that changed.</param>
        public void RaiseErrorsChanged(string propertyName)
        {
            // A null or empty name in the arguments is the standard way to report errors for the
            // whole object rather than one property.
            raise_ErrorsChanged(this, new global::System.ComponentModel.DataErrorsChangedEventArgs(propertyName));
        }

        #endregion

        #region [ Properties ]

        /// <summary>
        /// Gets a pointer to a raw native model.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        public unsafe IWireframeLineNormalChainManager* RawNativeModel
        {
            get
            {
                // The native pointer is only valid while the handle is alive; a caller holding it
                // past Dispose reads released memory.
                var temp = this.m_spNativeModel.GetNativeModel();
                // Keeps this instance reachable until the pointer has been read, so a finalizer
                // cannot release the handle in the middle of the call.
                GC.KeepAlive(this);
                return temp;
            }
        }

        /// <summary>
        /// Registers a property destroyer function or method.
        /// </summary>
        /// <param name="destroyer">The destroyer to be registered.</param>
        protected void RegisterPropertyDestroyer(Action destroyer)
        {
            // A destroyer already in the invocation list is not added again, so each one runs once
            // even if registration is repeated.
            if (this.m_PropertyDestroyer == null || Array.LastIndexOf(this.m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)
            {
                // Combine with a null first argument returns the new delegate, which covers the
                // first registration.
                this.m_PropertyDestroyer = (Action)Action.Combine(this.m_PropertyDestroyer, destroyer);
            }

            GC.KeepAlive(this);
        }

        #endregion

        #region [ Methods ]

        /// <summary>
        /// Executed when the <see cref="ViewModelBase7.Dispose()"/> method is called.
        /// </summary>
        /// <param name="disposing">True, if explicitly called from a Dispose()-method.</param>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // Destroyers and other cleanup run first, while the observer and native model
                    // still exist for them to use.
                    this.OnDestroy();
                }
                finally
                {
                    try
                    {
                        // The observer is released before the model it watches, and the nested
                        // finally blocks make sure the model is released even if a step before it
                        // throws.
                        this.m_spModelObserver.Dispose();
                    }
                    finally
                    {
                        // Runs last, so nothing in this class refers to the native model once it
                        // is gone.
                        this.m_spNativeModel.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Dispose of this object.
        /// </summary>
        public void Dispose()
        {
            // SuppressFinalize follows the explicit dispose, so native handles are not released a
            // second time by a finalizer.
            this.Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

        #endregion
    }
}
