/*
 * Exposes a native editable spacing method to data binding. RawNativeModel returns the pointer
 * obtained from its handle, PropertyChanged and ErrorsChanged notify listeners, and the read-only
 * flags IsInvalid and HasErrors report validation state. Handler lists are changed under a
 * per-instance lock and read once per raise. RegisterPropertyDestroyer accumulates distinct
 * teardown delegates. Dispose(true) tears down in the order DestroyIsInvalidProperty, observer
 * handle, spacing-method handle, and each later step still runs when an earlier one throws.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace ManagedUI.Interop
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class ValidatingNativeViewModelBase : IViewModelBase, IDisposable
    {
        /// <summary>
        /// Static, so every instance of this type reads and writes the same four values.
        /// </summary>
        public static string IsInvalidPropertyName;
        public static string ErrorSeverity;
        public static string WarningSeverity;
        public static string InformationSeverity;
        private PropertyChangedEventHandler PropertyChangedEventHandlers;
        private EventHandler<DataErrorsChangedEventArgs> ErrorsChangedEventHandlers;
        /// <summary>
        /// Assigned only during construction because it is readonly. It is the last thing disposed
        /// by Dispose(true).
        /// </summary>
        protected readonly NativeSpacingMethodHandle m_spNativeModel;
        /// <summary>
        /// The getter asks the handle's GetSpacingMethod for the pointer, and the finally keeps
        /// this object reachable through that call even if it throws. After the return, the caller
        /// gets a bare pointer whose owner may already be unreachable.
        /// </summary>
        [Browsable(false)]
        public unsafe IWireframeCurveSliceAlongCurveManager.IEditableSpacingMethod* RawNativeModel
        {
            get
            {
                IWireframeCurveSliceAlongCurveManager.IEditableSpacingMethod* method;
                try
                {
                    method = this.m_spNativeModel.GetSpacingMethod();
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
        /// Derived view models set this before clearing a property field in their destroy methods.
        /// </summary>
        protected bool m_InPropertyDestroyer;
        private readonly NativeSpacingObserverHandle m_spModelObserver;
        private bool m_IsDisposed;
        /// <summary>
        /// Null until RegisterPropertyDestroyer first adds a delegate. Afterwards it holds each
        /// distinct destroyer once.
        /// </summary>
        private Action m_PropertyDestroyer;

        public virtual event PropertyChangedEventHandler PropertyChanged
        {
            // The instance lock serializes the read-combine-write of the handler field, so
            // concurrent subscriptions are not lost.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.PropertyChangedEventHandlers = (PropertyChangedEventHandler)Delegate.Combine(this.PropertyChangedEventHandlers, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                // If value was added twice, only its last occurrence is removed. If it was never
                // added, nothing changes.
                this.PropertyChangedEventHandlers = (PropertyChangedEventHandler)Delegate.Remove(this.PropertyChangedEventHandlers, value);
                GC.KeepAlive(this);
            }
        }

        [SpecialName]
        protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            // Reading the field once protects against a concurrent unsubscribe nulling it between
            // the test and the call.
            PropertyChangedEventHandler handler = this.PropertyChangedEventHandlers;
            if (handler != null)
            {
                handler(sender, args);
            }
        }

        public virtual void RaisePropertyChanged(string propertyName)
        {
            this.raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// A get-only auto-property, so only a constructor can set it. MarshalAs U1 makes it cross
        /// to native code as a single byte, 0 or 1.
        /// </summary>
        public bool IsInvalid
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get;
        }
        /// <summary>
        /// Virtual, so a derived class can supply its own value. It uses the same one-byte
        /// marshaling as IsInvalid.
        /// </summary>
        public virtual bool HasErrors
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get;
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
        /// Wraps the name in DataErrorsChangedEventArgs and raises with this as sender. With no
        /// subscribers, nothing happens.
        /// </summary>
        public void RaiseErrorsChanged(string propertyName)
        {
            this.raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Registering X twice still leaves one X, because the second call finds it with
        /// LastIndexOf and skips the combine. Registering X then Y yields X, Y.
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
        /// Only disposing true does work. The nested finally blocks guarantee both handles are
        /// disposed after DestroyIsInvalidProperty, whether or not it throws.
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
        /// Runs the full cleanup, then suppresses finalization so the runtime does not finalize
        /// this object afterwards.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}
