/*
 * Provides view-model bases that wrap a native model handle and its observer, raise
 * PropertyChanged and ErrorsChanged, and tear down in a fixed order, plus a dialog view model with
 * four command properties. Subscribers are added and removed under a lock on the instance, while
 * raising copies the handler field into a local first. Each Destroy…Property method clears its
 * field, notifies listeners, and then disposes the old value when it is disposable. Dispose()
 * enters the most derived Dispose(bool), which marks its own flag and chains to the base, which
 * runs DestroyProperties and then releases the observer and the native model.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Security.Permissions;
using ManagedUI.Interop;
namespace ManagedUI.Interop
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class NativeModelViewModel10
        : IViewModelBase, IDisposable
    {
        /// <summary>
        /// Initial predefined property string that can be raised on IsInvalid PropertyChanged event.
        ///</summary>
        public static string IsInvalidPropertyName;
        /// <summary>
        /// Severity string constant.
        ///</summary>
        public static string ErrorSeverity;
        /// <summary>
        /// Severity string constant.
        ///</summary>
        public static string WarningSeverity;
        /// <summary>
        /// Severity string constant.
        ///</summary>
        public static string InformationSeverity;
        private void RegisterDestroyers()
        {
        }
        /// <summary>
        /// Synchronized add and remove lock on this instance, so two threads subscribing at once
        /// cannot both read the old list and drop a handler. Combine on a null field returns value
        /// itself, and Remove takes out the last matching entry and yields null once none are left.
        /// </summary>
        public virtual event PropertyChangedEventHandler PropertyChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.m_PropertyChangedEventHandler = (PropertyChangedEventHandler)Delegate.Combine(this.m_PropertyChangedEventHandler, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.m_PropertyChangedEventHandler = (PropertyChangedEventHandler)Delegate.Remove(this.m_PropertyChangedEventHandler, value);
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// Multicast list of PropertyChanged subscribers; null while nobody is subscribed.
        /// </summary>
        private PropertyChangedEventHandler m_PropertyChangedEventHandler;
        [SpecialName]
        protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            // Copied first so a concurrent remove that empties the list between the null check and
            // the call cannot make the call go through null.
            PropertyChangedEventHandler propertyChangedEventHandler = this.m_PropertyChangedEventHandler;
            if (propertyChangedEventHandler != null)
            {
                propertyChangedEventHandler(sender, args);
            }
        }

        public virtual void RaisePropertyChanged(string propertyName)
        {
            // The sender is always this model and the name is passed on unchanged;
            // RaisePropertyChanged("OKCommand") tells bindings to re-read OKCommand.
            this.raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Same locking and null-field behaviour as PropertyChanged.
        /// </summary>
        public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.m_ErrorsChangedEventHandler = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Combine(this.m_ErrorsChangedEventHandler, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.m_ErrorsChangedEventHandler = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Remove(this.m_ErrorsChangedEventHandler, value);
                GC.KeepAlive(this);
            }
        }
        private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChangedEventHandler;
        [SpecialName]
        protected virtual void raise_ErrorsChanged(object sender, DataErrorsChangedEventArgs args)
        {
            EventHandler<DataErrorsChangedEventArgs> errorsChanged = this.m_ErrorsChangedEventHandler;
            if (errorsChanged != null)
            {
                errorsChanged(sender, args);
            }
        }

        public void RaiseErrorsChanged(string propertyName)
        {
            // Sender is this model; listeners learn only the property name and must re-query for
            // the new error state.
            this.raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Owns the native model slot; Dispose(bool) releases it last, after the observer that
        /// watches it.
        /// </summary>
        protected readonly global::NativeBoundaryHandle m_spNativeModel;
        [Browsable(false)]
        /// <summary>
        /// Raw native model wrapped by this ObservableModel; note that calling custom code on this object may cause in-memory changes that upset internal state. The behavior of modifying third party object state through this member is undefined.
        ///</summary>
        public unsafe ISurfaceFlatBoundaryManager* RawNativeModel
        {
            get
            {
                // Read from the handle on every access, so callers get the slot's current contents
                // rather than a cached pointer.
                ISurfaceFlatBoundaryManager* result = this.m_spNativeModel.GetPointer();
                GC.KeepAlive(this);
                return result;
            }
        }

        /// <summary>
        /// IObservableModelProxy object corresponding to this model
        ///</summary>
        protected unsafe IObservableModelProxy* m_pModelProxy;
        /// <summary>
        /// Utility member to prevent recursion while in properties setter
        ///</summary>
        protected bool m_InPropertyDestroyer;
        /// <summary>
        /// Observer on the native model; disposed before m_spNativeModel.
        /// </summary>
        private readonly global::NativeValuesObserver3 m_spModelObserver;
        private bool m_IsDisposed;
        private Action m_PropertyDestroyer;
        /// <summary>
        /// Registers model for disposal when changing configuration
        ///</summary>
        protected void RegisterPropertyDestroyer(Action destroyer)
        {
            // Adds the destroyer only if it is not already in the invocation list. Delegate
            // equality compares target and method, so registering DestroyOKCommandProperty twice
            // on the same instance leaves one entry; with no destroyers yet the null field sends
            // the first call straight to Combine.
            if (this.m_PropertyDestroyer == null || Array.LastIndexOf(this.m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)
            {
                this.m_PropertyDestroyer = (Action)Delegate.Combine(this.m_PropertyDestroyer, destroyer);
            }
            GC.KeepAlive(this);
        }
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Order: DestroyProperties, then the model observer, then the native model. The observer is
            // released before the model it watches, and the nested finally blocks keep later steps
            // running when an earlier one throws.
            if (disposing)
            {
                // Only the disposing path does work at this level; the Dispose(false) calls made
                // by derived classes release nothing here.
                try
                {
                    this.DestroyProperties();
                }
                finally
                {
                    try
                    {
                        // Dispose managed resources
                        this.m_spModelObserver.Dispose();
                    }
                    finally
                    {
                        try
                        {
                            // Dispose managed resources
                            this.m_spNativeModel.Dispose();
                        }
                        finally
                        {
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Virtual dispatch starts Dispose(true) in the most derived override, such as
        /// DialogViewModel19's, which chains back here; SuppressFinalize then keeps the instance
        /// from being finalised afterwards.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class NativeGeometryViewModel
        : IViewModelBase, IDisposable
    {
        public static string IsInvalidPropertyName;
        public static string ErrorSeverity;
        public static string WarningSeverity;
        public static string InformationSeverity;
        private PropertyChangedEventHandler m_PropertyChangedEventHandler;
        private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChangedEventHandler;
        /// <summary>
        /// Handle to the editable geometry-type slot; RawNativeModel reads through it and
        /// Dispose(bool) releases it last.
        /// </summary>
        protected readonly global::NativeGeometryTypeHandle2 m_spNativeModel;
        protected unsafe IObservableModelProxy* m_pModelProxy;
        protected bool m_InPropertyDestroyer;
        /// <summary>
        /// Released before m_spNativeModel, so the observer goes first.
        /// </summary>
        private readonly global::NativeGeometryTypeObserver m_spModelObserver;
        private bool m_IsDisposed;
        private Action m_PropertyDestroyer;

        private void RegisterDestroyers()
        {
        }

        public virtual event PropertyChangedEventHandler PropertyChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.m_PropertyChangedEventHandler = (PropertyChangedEventHandler)Delegate.Combine(this.m_PropertyChangedEventHandler, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.m_PropertyChangedEventHandler = (PropertyChangedEventHandler)Delegate.Remove(this.m_PropertyChangedEventHandler, value);
                GC.KeepAlive(this);
            }
        }
        [SpecialName]
        protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            // Local copy for the same reason as in NativeModelViewModel10: a concurrent remove
            // cannot empty the handler between check and call.
            PropertyChangedEventHandler handler = this.m_PropertyChangedEventHandler;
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
        /// Get-only auto property, so it can be assigned only during construction and stays fixed
        /// afterwards.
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
                this.m_ErrorsChangedEventHandler = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Combine(this.m_ErrorsChangedEventHandler, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.m_ErrorsChangedEventHandler = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Remove(this.m_ErrorsChangedEventHandler, value);
                GC.KeepAlive(this);
            }
        }
        [SpecialName]
        protected virtual void raise_ErrorsChanged(object sender, DataErrorsChangedEventArgs args)
        {
            EventHandler<DataErrorsChangedEventArgs> handler = this.m_ErrorsChangedEventHandler;
            if (handler != null)
            {
                handler(sender, args);
            }
        }

        public void RaiseErrorsChanged(string propertyName)
        {
            this.raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Get-only as well, so it can be assigned only during construction.
        /// </summary>
        public bool IsInvalid
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get;
        }

        [Browsable(false)]
        public unsafe ISurfaceFlatBoundaryManager.IEditableGeometryType* RawNativeModel
        {
            get
            {
                // Reads the geometry-type pointer from the slot on each access.
                ISurfaceFlatBoundaryManager.IEditableGeometryType* result = this.m_spNativeModel.GetPointer();
                GC.KeepAlive(this);
                return result;
            }
        }

        protected void RegisterPropertyDestroyer(Action destroyer)
        {
            // Same duplicate check as NativeModelViewModel10: an equal target-and-method pair is
            // not added twice.
            if (this.m_PropertyDestroyer == null || Array.LastIndexOf(this.m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)
            {
                this.m_PropertyDestroyer = (Action)Delegate.Combine(this.m_PropertyDestroyer, destroyer);
            }
            GC.KeepAlive(this);
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // Same order as NativeModelViewModel10: DestroyProperties, then the observer, then the
                    // model handle.
                    this.DestroyProperties();
                }
                finally
                {
                    try
                    {
                        // Runs even when DestroyProperties throws, and the finally below still
                        // releases the model handle if this call throws.
                        this.m_spModelObserver.Dispose();
                    }
                    finally
                    {
                        this.m_spNativeModel.Dispose();
                    }
                }
            }
        }

        public void Dispose()
        {
            // Dispose(true) dispatches to the most derived override first; finalisation is
            // suppressed once it returns.
            this.Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}
namespace ZENVEVEL.ViewModels
{
    /// <summary>
    /// Dialog view model over the boundary manager with OK, Apply, Cancel and Help commands, each
    /// with a destroyer that clears and disposes it.
    /// </summary>
    public class DialogViewModel19
        : global::ManagedUI.Interop.NativeModelViewModel10, IDisposable
    {
        /// <summary>
        /// A separate flag from the base class's private m_IsDisposed; only this class's
        /// UnRegisterObservers and Dispose set it.
        /// </summary>
        private bool m_IsDisposed;
        private System.Windows.Input.ICommand m_OKCommand;
        private System.Windows.Input.ICommand m_ApplyCommand;
        private System.Windows.Input.ICommand m_CancelCommand;
        private System.Windows.Input.ICommand m_HelpCommand;
        /// <summary>
        /// Only sets the flag; the check makes repeated calls leave it true.
        /// </summary>
        private void UnRegisterObservers()
        {
            if (!m_IsDisposed)
            {
                m_IsDisposed = true;
            }
        }
        private void RegisterDestroyers()
        {
        }
        [DisplayName("OKCommand")]
        public System.Windows.Input.ICommand OKCommand
        {
            /// <summary>
            /// OKCommand PropertyGetter
            ///</summary>
            get
            {
                return m_OKCommand;
            }
        }
        /// <summary>
        /// OKCommand PropertyDestroyer
        ///</summary>
        private void DestroyOKCommandProperty()
        {
            // Set before the field is cleared and left set when the method returns.
            m_InPropertyDestroyer = true;
            // The field is cleared and PropertyChanged raised before the old command is disposed,
            // so listeners re-read the property and get null rather than a disposed command.
            System.Windows.Input.ICommand spExistingProperty = m_OKCommand;
            m_OKCommand = null;
            RaisePropertyChanged("OKCommand");
            // Only commands that implement IDisposable are disposed; a field that was already null
            // gives null here and is skipped.
            IDisposable spDisposableProperty = spExistingProperty as IDisposable;
            if (spDisposableProperty != null)
            {
                spDisposableProperty.Dispose();
            }
            // Keeps the model reachable until the old command has been disposed.
            GC.KeepAlive(this);
        }
        [DisplayName("ApplyCommand")]
        public System.Windows.Input.ICommand ApplyCommand
        {
            /// <summary>
            /// ApplyCommand PropertyGetter
            ///</summary>
            get
            {
                return m_ApplyCommand;
            }
        }
        /// <summary>
        /// ApplyCommand PropertyDestroyer
        ///</summary>
        private void DestroyApplyCommandProperty()
        {
            m_InPropertyDestroyer = true;
            // Same order as DestroyOKCommandProperty: capture, clear, notify, then dispose.
            System.Windows.Input.ICommand spExistingProperty = m_ApplyCommand;
            m_ApplyCommand = null;
            RaisePropertyChanged("ApplyCommand");
            IDisposable spDisposableProperty = spExistingProperty as IDisposable;
            if (spDisposableProperty != null)
            {
                spDisposableProperty.Dispose();
            }
            GC.KeepAlive(this);
        }
        [DisplayName("CancelCommand")]
        public System.Windows.Input.ICommand CancelCommand
        {
            /// <summary>
            /// CancelCommand PropertyGetter
            ///</summary>
            get
            {
                return m_CancelCommand;
            }
        }
        /// <summary>
        /// CancelCommand PropertyDestroyer
        ///</summary>
        private void DestroyCancelCommandProperty()
        {
            m_InPropertyDestroyer = true;
            // Same capture, clear, notify and dispose order.
            System.Windows.Input.ICommand spExistingProperty = m_CancelCommand;
            m_CancelCommand = null;
            RaisePropertyChanged("CancelCommand");
            IDisposable spDisposableProperty = spExistingProperty as IDisposable;
            if (spDisposableProperty != null)
            {
                spDisposableProperty.Dispose();
            }
            GC.KeepAlive(this);
        }
        [DisplayName("HelpCommand")]
        public System.Windows.Input.ICommand HelpCommand
        {
            /// <summary>
            /// HelpCommand PropertyGetter
            ///</summary>
            get
            {
                return m_HelpCommand;
            }
        }
        /// <summary>
        /// HelpCommand PropertyDestroyer
        ///</summary>
        private void DestroyHelpCommandProperty()
        {
            m_InPropertyDestroyer = true;
            // Same capture, clear, notify and dispose order.
            System.Windows.Input.ICommand spExistingProperty = m_HelpCommand;
            m_HelpCommand = null;
            RaisePropertyChanged("HelpCommand");
            IDisposable spDisposableProperty = spExistingProperty as IDisposable;
            if (spDisposableProperty != null)
            {
                spDisposableProperty.Dispose();
            }
            GC.KeepAlive(this);
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Marks this level disposed, then always chains to the base in finally, which runs
            // DestroyProperties and releases the observer and the native model in that order.
            if (disposing)
            {
                try
                {
                    if (!m_IsDisposed)
                    {
                        m_IsDisposed = true;
                    }
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                }
                finally
                {
                    // With disposing false the base releases nothing either, so this path has no
                    // effect in the shown classes.
                    base.Dispose(false);
                }
            }
        }
    }
}
