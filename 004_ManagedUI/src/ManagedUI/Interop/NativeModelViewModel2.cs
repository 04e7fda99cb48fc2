/*
 * Base view model over a native editable-geometry model. It holds a handle to that model, a native
 * model observer and a raw model proxy pointer. It provides property-change and data-error
 * notification through lock-guarded event accessors and raise helpers that derived view models
 * call. Derived classes can register property destroyers, and duplicate registrations are ignored.
 * Disposal runs DestroyViewModel, then disposes the model observer, then the model handle. The
 * finalizer path releases nothing itself.
 */
namespace ManagedUI.Interop
{

    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class NativeModelViewModel2 : global::ManagedUI.Interop.IViewModelBase, global::System.IDisposable
    {

        #region Property Name Strings

        public static string IsInvalidPropertyName;

        public static string ErrorSeverity;

        public static string WarningSeverity;

        public static string InformationSeverity;

        #endregion

        #region INotifyPropertyChanged Members

        private global::System.ComponentModel.PropertyChangedEventHandler PropertyChangedDelegate;

        public virtual event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged
        {
            // Synchronized locks on this instance, so concurrent subscribes and unsubscribes
            // cannot lose a delegate while combining.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.PropertyChangedDelegate = (global::System.ComponentModel.PropertyChangedEventHandler)global::System.Delegate.Combine(this.PropertyChangedDelegate, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.PropertyChangedDelegate = (global::System.ComponentModel.PropertyChangedEventHandler)global::System.Delegate.Remove(this.PropertyChangedDelegate, value);
                GC.KeepAlive(this);
            }
        }

        protected virtual void raise_PropertyChanged(object sender, global::System.ComponentModel.PropertyChangedEventArgs args)
        {
            // The delegate is copied to a local first, so a handler removed on another thread
            // between the null check and the call cannot cause a null invocation.
            global::System.ComponentModel.PropertyChangedEventHandler eh = this.PropertyChangedDelegate;
            if (null != eh)
            {
                eh(sender, args);
            }
        }

        public virtual void RaisePropertyChanged(string propertyName)
        {
            // The sender is always this view model, and the name is passed through unchanged, even
            // when it is empty or null.
            global::System.ComponentModel.PropertyChangedEventArgs args = new global::System.ComponentModel.PropertyChangedEventArgs(propertyName);

            this.raise_PropertyChanged(this, args);
        }

        #endregion
        
        #region INotifyDataErrorInfo Members

        /// <summary>
        /// Get-only auto-property, so it keeps its default of false unless a constructor or
        /// initializer assigns it.
        /// </summary>
        public virtual bool HasErrors
        {
            get;
        }

        private global::System.EventHandler<global::System.ComponentModel.DataErrorsChangedEventArgs> ErrorsChangedDelegate;

        public virtual event global::System.EventHandler<global::System.ComponentModel.DataErrorsChangedEventArgs> ErrorsChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.ErrorsChangedDelegate = (global::System.EventHandler<global::System.ComponentModel.DataErrorsChangedEventArgs>)global::System.Delegate.Combine(this.ErrorsChangedDelegate, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.ErrorsChangedDelegate = (global::System.EventHandler<global::System.ComponentModel.DataErrorsChangedEventArgs>)global::System.Delegate.Remove(this.ErrorsChangedDelegate, value);
                GC.KeepAlive(this);
            }
        }

        protected virtual void raise_ErrorsChanged(object sender, global::System.ComponentModel.DataErrorsChangedEventArgs args)
        {
            global::System.EventHandler<global::System.ComponentModel.DataErrorsChangedEventArgs> eh = this.ErrorsChangedDelegate;
            if (null != eh)
            {
                eh(sender, args);
            }
        }

        public void RaiseErrorsChanged(string propertyName)
        {
            global::System.ComponentModel.DataErrorsChangedEventArgs args = new global::System.ComponentModel.DataErrorsChangedEventArgs(propertyName);

            this.raise_ErrorsChanged(this, args);
        }

        #endregion

        #region Model Proxy

        public bool IsInvalid
        {
            get;
        }

        [Browsable(false)]
        public unsafe global::ISurfaceBlendThreeFilletsManager.IEditableGeometryType* RawNativeModel
        {
            get
            {
                // Reads the interface pointer out of the handle's native cell. KeepAlive keeps
                // this view model, and so its handle, reachable until the pointer has been read.
                global::ISurfaceBlendThreeFilletsManager.IEditableGeometryType* result = this.m_spNativeModel.GetEditableGeometry();
                GC.KeepAlive(this);
                return result;
            }
        }

        #endregion

        #region Property Destroyers

        /// <summary>
        /// registerPropertyDestroyer API
        /// </summary>
        protected void RegisterPropertyDestroyer(global::System.Action destroyer)
        {
            // Adds the destroyer only when it is absent. LastIndexOf returns -1 when no
            // invocation-list entry equals it (same target and method), so registering the same
            // destroyer twice leaves one entry.
            if (null == this.m_PropertyDestroyer ||
                global::System.Array.LastIndexOf(this.m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)
            {
                this.m_PropertyDestroyer = (global::System.Action)global::System.Delegate.Combine(this.m_PropertyDestroyer, destroyer);
            }
            GC.KeepAlive(this);
        }


        #endregion

        #region Observers

        /// <summary>
        /// ModelObserver
        /// </summary>
        private readonly global::NativeObserverHandle2 m_spModelObserver;

        #endregion

        #region Constructor
#pragma warning disable S1104
        /// <summary>
        /// Raw native proxy pointer open to derived classes. It is not a handle, so it has no
        /// finalizer of its own.
        /// </summary>
        protected unsafe global::IObservableModelProxy* m_pModelProxy;
#pragma warning restore S1104

        protected bool m_InPropertyDestroyer = false;
        /// <summary>
        /// Owned by this view model and disposed last in Dispose(true).
        /// </summary>
        protected readonly global::EditableGeometryHandle m_spNativeModel;

        private bool m_IsDisposed = false;

        #endregion
        #region Dispose

        /// <summary>
        /// Multicast delegate built by RegisterPropertyDestroyer; each destroyer appears in it at
        /// most once.
        /// </summary>
        private global::System.Action m_PropertyDestroyer;

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // Runs first, so property teardown can still reach the native model and the
                    // observer.
                    DestroyViewModel();
                }
                finally
                {
                    try
                    {
                        // Observers
                        m_spModelObserver.Dispose();
                    }
                    finally
                    {
                        // Access the model last incase still accessed by property destroyers
                        m_spNativeModel.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Calls Dispose(false), which does nothing in this class; the handles' own finalizers
        /// release native state.
        /// </summary>
        ~NativeModelViewModel2()
        {
            this.Dispose(false);
        }

        public void Dispose()
        {
            this.Dispose(true);
            // After an explicit dispose, the finalizer is skipped.
            global::System.GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

        #endregion
    }
}
