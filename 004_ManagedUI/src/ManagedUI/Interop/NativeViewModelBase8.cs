/*
 * Root view model that links a native geometry-type model to property-change and data-error
 * notifications. It holds handles to the native model and to a model observer. Both events are
 * kept in hand-written delegate fields with synchronized add and remove. Derived classes may
 * register property destroyers. Dispose() runs Dispose(true), which releases managed state, then
 * the observer, then the native model handle, and afterwards suppresses finalization.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using CNCSoftware.MVVM;
using CNCSoftware.MVVM.Commands;
using MCCoreBase.ViewModels;

namespace ManagedUI.Interop
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class NativeViewModelBase8 : IViewModelBase, IDisposable
    {
        public static string IsInvalidPropertyName;
        public static string ErrorSeverity;
        public static string WarningSeverity;
        public static string InformationSeverity;

        #region INotifyPropertyChanged
        /// <summary>
        /// Copies the delegate to a local first, so a handler removed on another thread between the
        /// null check and the call cannot cause a null invocation.
        /// </summary>
        [SpecialName]
        protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            PropertyChangedEventHandler propertyChanged = m_PropertyChanged;
            if (propertyChanged != null)
            {
                propertyChanged(sender, args);
            }
        }

        private PropertyChangedEventHandler m_PropertyChanged;

        virtual public event PropertyChangedEventHandler PropertyChanged
        {
            // Synchronized locks on this instance, so concurrent add and remove calls cannot lose
            // a combined delegate.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_PropertyChanged = (PropertyChangedEventHandler)System.Delegate.Combine(m_PropertyChanged, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_PropertyChanged = (PropertyChangedEventHandler)System.Delegate.Remove(m_PropertyChanged, value);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Virtual so derived view models can raise dependent properties after the named one; the
        /// property destroyers send their notifications through here.
        /// </summary>
        virtual public void RaisePropertyChanged(string propertyName)
        {
            this.raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion

        virtual public bool HasErrors
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get;
        }

        #region INotifyDataErrorInfo
        [SpecialName]
        virtual protected void raise_ErrorsChanged(object sender, DataErrorsChangedEventArgs args)
        {
            // Same local-copy pattern as raise_PropertyChanged, applied to the errors event.
            EventHandler<DataErrorsChangedEventArgs> errorsChanged = m_ErrorsChanged;
            if (errorsChanged != null)
            {
                errorsChanged(sender, args);
            }
        }

        private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChanged;

        virtual public event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>)System.Delegate.Combine(m_ErrorsChanged, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>)System.Delegate.Remove(m_ErrorsChanged, value);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Raises the <see cref="ErrorsChanged" />-event.
        /// The string is the name of the property for which errors have changed on this object.
        /// </summary>
        public void RaiseErrorsChanged(string propertyName)
        {
            this.raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
        }
        #endregion

        public bool IsInvalid
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get;
        }

        [Browsable(false)]
        public unsafe IWireframeCircleEdgePointManager.IEditableGeometryType* RawNativeModel
        {
            get
            {
                // KeepAlive holds this instance, and with it the handle it owns, reachable until
                // the pointer has been read.
                IWireframeCircleEdgePointManager.IEditableGeometryType* result = m_spNativeModel.GetGeometryTypeManager();
                GC.KeepAlive(this);
                return result;
            }
        }

        protected readonly NativeGeometryTypeHandle m_spNativeModel;

        protected unsafe IObservableModelProxy* m_pModelProxy;

        /// <summary>
        /// Set to true by the property destroyer methods in derived classes before each clears its
        /// field.
        /// </summary>
        protected bool m_InPropertyDestroyer;

        private readonly NativeGeometryTypeObserverHandle m_spModelObserver;

        /// <summary>
        /// Adds destroyer only if an equal delegate (same target and method) is not already in the
        /// list, so registering the same destroyer twice runs it once. When the list is still null,
        /// the first destroyer starts it.
        /// </summary>
        protected void RegisterPropertyDestroyer(Action destroyer)
        {
            if (m_PropertyDestroyer == null || System.Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)
            {
                m_PropertyDestroyer = (Action)System.Delegate.Combine(m_PropertyDestroyer, destroyer);
            }
            GC.KeepAlive(this);
        }

        private bool m_IsDisposed;

        /// <summary>
        /// Multicast list built by RegisterPropertyDestroyer; a multicast delegate runs its entries
        /// in the order they were added.
        /// </summary>
        private System.Action m_PropertyDestroyer;

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // The order is managed state first, then the model observer, then the native model,
            // each step in a finally so later handles are still released if an earlier one throws.
            // With disposing false, nothing is done at this level.
            if (disposing)
            {
                try
                {
                    DisposeManaged();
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

        /// <summary>
        /// SuppressFinalize comes after the full disposal, so the non-disposing path is skipped
        /// once everything is released.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}
