using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace ManagedUI.Interop
{
    /// <summary>
    /// Represents a class that wraps native <see cref="IWireframeLineNormalChainManager.IEditableOffsetDirection"/>.
    /// </summary>
    [global::System.ComponentModel.TypeConverter(typeof(global::System.ComponentModel.ExpandableObjectConverter))]
    public partial class ValidatedViewModelBase2 : IViewModelBase, IDisposable
    {
        #region [ Constants ]

        /// <summary>
        /// The property Name for the <see cref="ValidatedViewModelBase2.IsInvalid"/> property.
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
        protected readonly global::EditableOffsetDirectionHandle m_spNativeModel;

        /// <summary>
        /// The proxy of the observable native model.
        /// </summary>
        protected unsafe global::IObservableModelProxy* m_pModelProxy;

        /// <summary>
        /// A value specifying whether a property destroyer is running.
        /// </summary>
        protected bool m_InPropertyDestroyer;

        private readonly ModelObserver2 m_spModelObserver;

        private bool m_IsDisposed;

        private Action m_PropertyDestroyer;

        #endregion

        #region [ Constructors ]

        /// <summary>
        /// Holds the host's value for the life of the view model, with an observer of the value
        /// that raises its change here.
        /// </summary>
        protected unsafe ValidatedViewModelBase2(IWireframeLineNormalChainManager.IEditableOffsetDirection* value)
        {
            this.m_spNativeModel = new global::EditableOffsetDirectionHandle(value);
            this.m_spModelObserver = new ModelObserver2(global::Module1.ObserveModel(&value->Value.Model, () => RaisePropertyChanged("Value")));
        }

        #endregion

        #region [ Delegates and Events ]

        /// <summary>
        /// Occurs when the value of a property changes.
        /// </summary>
        public virtual event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises the <see cref="ValidatedViewModelBase2.PropertyChanged"/> event.
        /// </summary>
        ///<param name ="sender">Value at index 0</param>
        /// <param name ="args">Value at index 1</param>
        protected virtual void raise_PropertyChanged(object sender, global::System.ComponentModel.PropertyChangedEventArgs args)
        {
            // Copied to a local so the null test and the call use the same delegate even if a
            // handler is removed concurrently.
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler(sender, args);
            }
        }

        /// <summary>
        /// Raises the <see cref="ValidatedViewModelBase2.PropertyChanged"/> event.
        /// </summary>
        /// <param name="propertyName">The name of the property that changed.</param>
        public virtual void RaisePropertyChanged(string propertyName)
        {
            raise_PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Gets a value specifying whether the value has errors.
        /// </summary>
        public virtual bool HasErrors { get; }

        /// <summary>
        /// Occurs when validation errors have changed for a property or for the entire class.
        /// </summary>
        public virtual event EventHandler<global::System.ComponentModel.DataErrorsChangedEventArgs> ErrorsChanged;

        /// <summary>
        /// Raises the <see cref="ValidatedViewModelBase2.ErrorsChanged"/> event.
        /// </summary>
        ///<param name ="sender">Value at index 0</param>
        /// <param name ="args">Value at index 1</param>
        protected virtual void raise_ErrorsChanged(object sender, global::System.ComponentModel.DataErrorsChangedEventArgs args)
        {
            // Same local copy as the property-changed raiser, for the same thread-safety reason.
            var handler = ErrorsChanged;
            if (handler != null)
            {
                handler(sender, args);
            }
        }

        /// <summary>
        /// Raises the <see cref="ValidatedViewModelBase2.ErrorsChanged"/> event.
        /// </summary>
        /// <param name="propertyName">The name of the property that changed.</param>
        public void RaiseErrorsChanged(string propertyName)
        {
            // A null or empty property name reports errors for the whole object.
            raise_ErrorsChanged(this, new global::System.ComponentModel.DataErrorsChangedEventArgs(propertyName));
        }

        #endregion
        #region [ Properties ]

        /// <summary>
        /// Gets a value specifying whether this value is invalid.
        /// </summary>
        public bool IsInvalid { get; }

        /// <summary>
        /// Gets a pointer to a raw native model.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        public unsafe IWireframeLineNormalChainManager.IEditableOffsetDirection* RawNativeModel
        {
            get
            {
                // The returned pointer is valid only while m_spNativeModel is not disposed or
                // reset.
                var temp = this.m_spNativeModel.get();
                // Keeps this instance reachable until the pointer has been read.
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
            // Prevents adding the same destroyer twice, so teardown runs it once.
            if (this.m_PropertyDestroyer == null || Array.LastIndexOf(this.m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)
            {
                this.m_PropertyDestroyer = (Action)Action.Combine(this.m_PropertyDestroyer, destroyer);
            }

            GC.KeepAlive(this);
        }

        #endregion

        #region [ Methods ]

        /// <summary>
        /// Executed when the <see cref="ValidatedViewModelBase2.Dispose()"/> method is called.
        /// </summary>
        /// <param name="disposing">True, if explicitly called from a Dispose()-method.</param>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // OnDestroy runs before the native handles are released, so destroyers can
                    // still reach the model.
                    this.OnDestroy();
                }
                finally
                {
                    try
                    {
                        // Observer before model; the nested finally releases the model even if
                        // disposing the observer throws.
                        this.m_spModelObserver.Dispose();
                    }
                    finally
                    {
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
            this.Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

        #endregion
    }
}
