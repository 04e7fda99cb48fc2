/*
 * Base view model that connects a native endpoint-condition model to data binding and property
 * grids. It keeps hand-written PropertyChanged and ErrorsChanged events whose add and remove
 * accessors lock on the instance, and it exposes the native interface pointer through
 * RawNativeModel. Per-property teardown delegates are collected in m_PropertyDestroyer.
 * Dispose(true) tears down in a fixed order: DestroyProperties, then the observer handle, then the
 * native model handle, with each step guarded by finally so the later ones still run.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace ManagedUI.Interop
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class EndpointConditionModelViewModel : IViewModelBase,  IDisposable
    {
        #region Fields

        public static string IsInvalidPropertyName;

        public static string ErrorSeverity;

        public static string WarningSeverity;

        public static string InformationSeverity;

        #endregion
        #region Events

        /// <summary>
        /// Backing multicast delegate. Delegate.Combine and Remove replace it with a new delegate
        /// rather than changing it, so a caller holding an older copy is unaffected by later
        /// subscriptions.
        /// </summary>
        private PropertyChangedEventHandler PropertyChanged0;
        public virtual event PropertyChangedEventHandler PropertyChanged
        {
            // Synchronized on an instance accessor takes a lock on this, so concurrent subscribe
            // and unsubscribe calls cannot both read the old list and lose one update.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                PropertyChanged0 = (PropertyChangedEventHandler)Delegate.Combine(PropertyChanged0, value);
                GC.KeepAlive(this);
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                PropertyChanged0 = (PropertyChangedEventHandler)Delegate.Remove(PropertyChanged0, value);
                GC.KeepAlive(this);
            }
        }

        [SpecialName]
        protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            // Copying the field first means a handler removed on another thread between the null
            // check and the call cannot turn the call into a null invocation. Raising itself takes
            // no lock.
            PropertyChangedEventHandler temp = PropertyChanged0;
            if (temp != null)
                temp(sender, args);
        }

        public virtual void RaisePropertyChanged(string propertyName)
        {
            raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        private EventHandler<DataErrorsChangedEventArgs> ErrorsChanged0;
        public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                ErrorsChanged0 = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Combine(ErrorsChanged0, value);
                GC.KeepAlive(this);
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                ErrorsChanged0 = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Remove(ErrorsChanged0, value);
                GC.KeepAlive(this);
            }
        }

        [SpecialName]
        protected virtual void raise_ErrorsChanged(object sender, DataErrorsChangedEventArgs args)
        {
            EventHandler<DataErrorsChangedEventArgs> temp = ErrorsChanged0;
            if (temp != null)
                temp(sender, args);
        }
        #endregion
        protected readonly global::EndpointConditionModel m_spNativeModel;

        [Browsable(false)]
        public unsafe IWireframeSplineEndpointCondition* RawNativeModel
        {
            get
            {
                var returnValue2 = m_spNativeModel.@get();
                GC.KeepAlive(this);
                return returnValue2;
            }
        }

        protected unsafe IObservableModelProxy* m_pModelProxy;

        /// <summary>
        /// Set to true by each Destroy...Property method in the derived view model before that
        /// method clears its backing field.
        /// </summary>
        protected bool m_InPropertyDestroyer;

        #region Creation and Destruction Methods

        private readonly global::EndpointConditionObserver m_spModelObserver;

        private bool m_IsDisposed;
        
        private Action m_PropertyDestroyer;

        protected void RegisterPropertyDestroyer(Action destroyer)
        {
            // Adds the delegate only if an equal one is not already in the invocation list.
            // Delegate equality compares target and method, so registering the same method of the
            // same instance twice keeps one entry. A null destroyer leaves the list unchanged.
            if ((m_PropertyDestroyer == null) || (System.Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), destroyer) == -1))
            {
                m_PropertyDestroyer = (Action)Delegate.Combine(m_PropertyDestroyer, destroyer);
            }
            GC.KeepAlive(this);
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // When disposing is false, nothing is released. If a step throws, the nested finally
            // blocks still run the remaining disposals before the exception leaves the method.
            if (disposing)
            {
                try
                {
                    DestroyProperties();
                }
                finally
                {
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
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

        #endregion Creation and Destruction Methods

        #region Callback Handling

        #region Raise Errors Changed Event Methods

        /// <summary>
        /// Sends DataErrorsChangedEventArgs for the named property to ErrorsChanged subscribers,
        /// with this view model as sender.
        /// </summary>
        public void RaiseErrorsChanged(string propertyName)
        {
            raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
        }

        #endregion Raise Errors Changed Event Methods

        #endregion Callback Handling
    }
}
