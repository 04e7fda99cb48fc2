/*
 * Wraps a native curve-manager handle in a bindable view model. RawNativeModel hands out the raw
 * pointer that the handle stores. PropertyChanged and ErrorsChanged carry change notices to
 * bindings, and RegisterPropertyDestroyer collects teardown delegates without duplicates.
 * Disposing with disposing true runs DestroyIsInvalidProperty, then disposes the observer handle,
 * then the model handle. Calls that touch a handle or a handler field end in GC.KeepAlive(this),
 * so the object stays reachable until that work is done.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace ManagedUI.Interop
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class NativeModelViewModelBase4 : IViewModelBase, IDisposable
    {
        /// <summary>
        /// These four strings are static, so one value is shared by every instance and every
        /// derived class.
        /// </summary>
        public static string IsInvalidPropertyName;
        public static string ErrorSeverity;
        public static string WarningSeverity;
        public static string InformationSeverity;
        private PropertyChangedEventHandler PropertyChangedEventHandlers;
        private EventHandler<DataErrorsChangedEventArgs> ErrorsChangedEventHandlers;
        /// <summary>
        /// Readonly, so it can only be assigned during construction. Dispose(bool) disposes it
        /// last, after the observer handle.
        /// </summary>
        protected readonly NativeCurveManagerHandle m_spNativeModel;
        /// <summary>
        /// The getter reads the pointer through the handle, and the finally keeps this object alive
        /// through that read even if it throws. Once the getter returns, nothing here keeps the
        /// object reachable while the caller uses the pointer.
        /// </summary>
        [Browsable(false)]
        public unsafe IWireframeCurveSliceAlongCurveManager* RawNativeModel
        {
            get
            {
                IWireframeCurveSliceAlongCurveManager* method;
                try
                {
                    method = this.m_spNativeModel.GetNativeCurveManager();
                }
                finally
                {
                    GC.KeepAlive(this);
                }
                return method;
            }
        }
        protected unsafe IObservableModelProxy* m_pModelProxy;
        /// <summary>
        /// Set to true by the Destroy...Property methods of derived view models before they clear a
        /// field.
        /// </summary>
        protected bool m_InPropertyDestroyer;
        private readonly NativeObserverHandle6 m_spModelObserver;
        private bool m_IsDisposed;
        /// <summary>
        /// Multicast delegate built by RegisterPropertyDestroyer. It stays null until the first
        /// registration.
        /// </summary>
        private Action m_PropertyDestroyer;

        public virtual event PropertyChangedEventHandler PropertyChanged
        {
            // Synchronized locks on this instance, so two threads adding at once cannot both read
            // the old list and lose a handler when writing back.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.PropertyChangedEventHandlers = (PropertyChangedEventHandler)Delegate.Combine(this.PropertyChangedEventHandlers, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                // Delegate.Remove drops the last matching occurrence. Removing a handler that was
                // never added leaves the list unchanged.
                this.PropertyChangedEventHandlers = (PropertyChangedEventHandler)Delegate.Remove(this.PropertyChangedEventHandlers, value);
                GC.KeepAlive(this);
            }
        }

        [SpecialName]
        protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            // The local copy means a remove on another thread that empties the list after the null
            // test cannot make this call hit null. A handler removed meanwhile may still get this
            // one event.
            PropertyChangedEventHandler handler = this.PropertyChangedEventHandlers;
            if (handler != null)
            {
                handler(sender, args);
            }
        }

        /// <summary>
        /// The sender is always this instance. A null or empty name is passed through unchanged,
        /// and bindings treat that as every property having changed.
        /// </summary>
        public virtual void RaisePropertyChanged(string propertyName)
        {
            this.raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.ErrorsChangedEventHandlers = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Combine(this.ErrorsChangedEventHandlers, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.ErrorsChangedEventHandlers = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Remove(this.ErrorsChangedEventHandlers, value);
                GC.KeepAlive(this);
            }
        }

        [SpecialName]
        protected virtual void raise_ErrorsChanged(object sender, DataErrorsChangedEventArgs args)
        {
            EventHandler<DataErrorsChangedEventArgs> handler = this.ErrorsChangedEventHandlers;
            if (handler != null)
            {
                handler(sender, args);
            }
        }

        /// <summary>
        /// Raises ErrorsChanged with this as sender. raise_ErrorsChanged does nothing when no
        /// handler is subscribed.
        /// </summary>
        public void RaiseErrorsChanged(string propertyName)
        {
            this.raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Adds destroyer only if no equal delegate (same target and method) is already in the
        /// list. Registering A, then B, then A again leaves A, B, which run in that order when
        /// invoked.
        /// </summary>
        protected void RegisterPropertyDestroyer(Action destroyer)
        {
            bool flag;
            if ((this.m_PropertyDestroyer != null) && (Array.LastIndexOf(this.m_PropertyDestroyer.GetInvocationList(), destroyer) != -1))
            {
                flag = false;
            }
            else
            {
                flag = true;
            }
            if (flag)
            {
                this.m_PropertyDestroyer = (Action)Delegate.Combine(this.m_PropertyDestroyer, destroyer);
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// With disposing false nothing is released here. With true, the nested finally blocks make
        /// the observer and model handles get disposed even if an earlier step throws, and the
        /// exception still reaches the caller.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    this.DestroyIsInvalidProperty();
                }
                finally
                {
                    try
                    {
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
        /// Cleans up through Dispose(true), then tells the runtime not to run a finalizer for this
        /// object.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}
