/*
 * Wraps a native block manager as a view model that raises property-change and error-change
 * notifications and releases its native resources in a fixed order. Subscribers are kept in
 * private delegate fields that the event accessors update under a lock on the instance, and the
 * raise methods invoke whatever those fields hold. Properties register destroyer actions through
 * RegisterPropertyDestroyer. Dispose(true) runs those actions through DisposeNativeViewModelBase,
 * which guards them with m_IsDisposed, then disposes the model observer and then the native model
 * handle.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using NativeInterop;


namespace ManagedUI.Interop
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class NativeViewModelBase : IViewModelBase, IDisposable
    {
        public static string IsInvalidPropertyName;

        public static string ErrorSeverity;

        public static string WarningSeverity;

        public static string InformationSeverity;

        private PropertyChangedEventHandler PropertyChangedInner;

        private EventHandler<DataErrorsChangedEventArgs> ErrorsChangedInner;

        protected readonly PrimitiveBlockHandle m_spNativeModel;

        protected unsafe IObservableModelProxy* m_pModelProxy;

        protected bool m_InPropertyDestroyer;

        private readonly ModelObserverHandle m_spModelObserver;
        private bool m_IsDisposed;

        private Action m_PropertyDestroyer;

        #region PropertyChanged Event
        public virtual event PropertyChangedEventHandler PropertyChanged
        {
            // Synchronized locks on this instance, so two threads subscribing at once cannot both
            // read the old delegate and lose one another's handler in the read-combine-write of
            // the field.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                PropertyChangedInner = (PropertyChangedEventHandler)Delegate.Combine(PropertyChangedInner, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                PropertyChangedInner = (PropertyChangedEventHandler)Delegate.Remove(PropertyChangedInner, value);
                GC.KeepAlive(this);
            }
        }

        [SpecialName]
        protected virtual void raise_PropertyChanged(object sender, global::System.ComponentModel.PropertyChangedEventArgs args)
        {
            // The field is read once, so a handler removed on another thread during the call
            // cannot cause a null call. With no subscribers nothing happens.
            PropertyChangedInner?.Invoke(sender, args);
        }

        public virtual void RaisePropertyChanged(string propertyName)
        {
            // Observer callbacks pass an empty name, which by the PropertyChangedEventArgs
            // convention tells bindings that every property may have changed.
            this.raise_PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
        #endregion

        #region ErrorsChanged Event
        public virtual event System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs> ErrorsChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                ErrorsChangedInner = (global::System.EventHandler<global::System.ComponentModel.DataErrorsChangedEventArgs>)global::System.Delegate.Combine(ErrorsChangedInner, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                ErrorsChangedInner = (global::System.EventHandler<global::System.ComponentModel.DataErrorsChangedEventArgs>)global::System.Delegate.Remove(ErrorsChangedInner, value);
                GC.KeepAlive(this);
            }
        }

        [SpecialName]
        protected virtual void raise_ErrorsChanged(object sender, global::System.ComponentModel.DataErrorsChangedEventArgs args)
        {
            ErrorsChangedInner?.Invoke(sender, args);
        }

        public void RaiseErrorsChanged(string propertyName)
        {
            this.raise_ErrorsChanged(this, new global::System.ComponentModel.DataErrorsChangedEventArgs(propertyName));
        }
        #endregion

        #region Exposed Properties
        [Browsable(false)]
        public unsafe IPrimitiveBlockManager* RawNativeModel
        {
            get
            {
                // The pointer is read through the handle on every access. KeepAlive keeps this
                // instance, and so its handle field, reachable until the read has finished.
                IPrimitiveBlockManager* result = m_spNativeModel.GetBlock();
                GC.KeepAlive(this);
                return result;
            }
        }
        #endregion

        protected void RegisterPropertyDestroyer(Action destroyer)
        {
            // Equal delegates are added only once. For example, registering destroyer A twice adds
            // it the first time, because the field is null; the second time LastIndexOf finds A
            // and the call is skipped, so A runs once at disposal.
            if (m_PropertyDestroyer == null || Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)
            {
                m_PropertyDestroyer = (Action)Delegate.Combine(m_PropertyDestroyer, destroyer);
            }
            GC.KeepAlive(this);
        }

        #region Exposed Virtual Methods
        /// <summary>
        /// The nested finally blocks dispose the observer and then the native model, even if an
        /// earlier step throws. The observer always goes first. disposing false does nothing here.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // The destroyers run first, while the observer and the model are still alive,
                    // because they clear and announce properties that may still read the model.
                    DisposeNativeViewModelBase();
                }
                finally
                {
                    try
                    {
                        m_spModelObserver.Dispose();
                    }
                    finally
                    {
                        m_spNativeModel.Dispose();
                    }
                }
            }
        }
        #endregion

        public void Dispose()
        {
            Dispose(true);
            // Cleanup has already run, so the runtime is told that no finalizer call is needed for
            // this instance.
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}
