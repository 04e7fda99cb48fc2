/*
 * Base view-model that links a native editable model to property-change and error notifications.
 * It keeps multicast delegates for PropertyChanged and ErrorsChanged behind synchronized add and
 * remove accessors. It collects destroyer callbacks without duplicates. It owns a native model
 * handle and a model observer handle, which are released after DestroyViewModel when the object is
 * disposed.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace ManagedUI.Interop
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class ViewModelBase : IViewModelBase, IDisposable
    {

        // Fields

        public static string IsInvalidPropertyName;
        public static string ErrorSeverity;
        public static string WarningSeverity;
        public static string InformationSeverity;

        // Variables

        private PropertyChangedEventHandler m_PropertyChanged;
        private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChanged;
        /// <summary>
        /// Owned native model handle. RawNativeModel reads through it, and Dispose(true) disposes
        /// it last.
        /// </summary>
        protected readonly NativeModelHandle m_spNativeModel;
        protected unsafe IObservableModelProxy* m_pModelProxy;
        /// <summary>
        /// Set to true by the Destroy...Property methods in derived classes before they clear a
        /// command.
        /// </summary>
        protected bool m_InPropertyDestroyer;
        private readonly NativeModelObserverHandle m_spModelObserver;
        private bool m_IsDisposed;
        /// <summary>
        /// Multicast chain of destroyer callbacks, built by RegisterPropertyDestroyer.
        /// </summary>
        private Action m_PropertyDestroyer;

        // Methods

        [SpecialName]
        protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            // Copying the field to a local means a handler removed on another thread between the
            // null check and the call cannot cause a null invocation.
            PropertyChangedEventHandler propertyChanged = this.m_PropertyChanged;
            if (propertyChanged != null)
            {
                propertyChanged(sender, args);
            }
        }

        public virtual void RaisePropertyChanged(string propertyName)
        {
            // Always reports this instance as the sender. The derived destroyer methods call it
            // after clearing a command field.
            this.raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        [SpecialName]
        protected virtual void raise_ErrorsChanged(object sender, DataErrorsChangedEventArgs args)
        {
            EventHandler<DataErrorsChangedEventArgs> errorsChanged = this.m_ErrorsChanged;
            if (errorsChanged != null)
            {
                errorsChanged(sender, args);
            }
        }

        public void RaiseErrorsChanged(string propertyName)
        {
            this.raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
        }

        protected void RegisterPropertyDestroyer(Action destroyer)
        {
            // Adds the destroyer only if it is not already in the invocation list. Delegate
            // equality compares target and method, so registering the same instance's method twice
            // leaves one entry. When the chain is null, Delegate.Combine returns the new delegate
            // alone.
            if (((this.m_PropertyDestroyer == null) || (Array.LastIndexOf<Delegate>(this.m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)))
            {
                this.m_PropertyDestroyer = (Action)Delegate.Combine(this.m_PropertyDestroyer, destroyer);
            }
            GC.KeepAlive(this);
        }

        // Properties

        public virtual event PropertyChangedEventHandler PropertyChanged
        {
            // Synchronized locks on this instance, so concurrent subscribe and unsubscribe calls
            // cannot overwrite each other's updates to the delegate field.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.m_PropertyChanged = (PropertyChangedEventHandler)Delegate.Combine(this.m_PropertyChanged, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.m_PropertyChanged = (PropertyChangedEventHandler)Delegate.Remove(this.m_PropertyChanged, value);
                GC.KeepAlive(this);
            }
        }

        public virtual bool HasErrors
        {
            // A get-only auto-property, so it can be assigned only during construction.
            [return: MarshalAs(UnmanagedType.U1)]
            get;
        }

        public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.m_ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Combine(this.m_ErrorsChanged, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.m_ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Remove(this.m_ErrorsChanged, value);
                GC.KeepAlive(this);
            }
        }

        public bool IsInvalid
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get;
        }

        [Browsable(false)]
        public unsafe IMeshFromEntitiesManager.IEditableSelectionType* RawNativeModel
        {
            get
            {
                // KeepAlive keeps this object, and the handle it owns, reachable until the native
                // pointer has been read.
                IMeshFromEntitiesManager.IEditableSelectionType* rawModel = this.m_spNativeModel.GetNativeModel();
                GC.KeepAlive(this);
                return rawModel;
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // The order is DestroyViewModel, then the model observer handle, then the native model
            // handle. Each step sits in a finally, so later steps run even if an earlier one
            // throws. Nothing is done on the finalizer path.
            if (disposing)
            {
                try
                {
                    this.DestroyViewModel();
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

        #region IDisposable Members

        public void Dispose()
        {
            // Performs the full cleanup, then calls SuppressFinalize so the finalizer does not
            // also run.
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

        #endregion
    }
}
