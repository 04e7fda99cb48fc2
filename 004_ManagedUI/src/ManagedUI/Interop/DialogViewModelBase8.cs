/*
 * Defines a view model base that notifies bindings of property and error changes and wraps a
 * native line-bisect manager handle and a model observer handle. On top of it sits a dialog base
 * that exposes OK, Apply, Cancel and Help commands. Handlers for both events live in delegate
 * fields that change under a lock on the instance, and the raise_ methods invoke them, so
 * RaisePropertyChanged is the path derived classes use to notify bindings. Disposal starts in the
 * dialog class, which sets its flag and then hands on to the base, which runs its derived-cleanup
 * step, then releases the observer handle and lastly the native model handle.
 */
namespace ManagedUI.Interop {
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class NativeViewModelBase12 : IViewModelBase, IDisposable {
        /// <summary>Constant string representing the name of the IsInvalid property</summary>
        public static string IsInvalidPropertyName;

        /// <summary>Severity for DataError instances that are errors</summary>
        public static string ErrorSeverity;

        /// <summary>Severity for DataError instances that are warnings</summary>
        public static string WarningSeverity;

        /// <summary>Severity for DataError instances that are information messages</summary>
        public static string InformationSeverity;

        /// <summary>
        /// Combined invocation list behind PropertyChanged; it is null while nobody is subscribed.
        /// </summary>
        private PropertyChangedEventHandler m_PropertyChangedHandlers;

        public virtual event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                // The Synchronized attribute locks the instance, so two concurrent subscriptions
                // cannot both read the old list and lose one handler when Delegate.Combine builds
                // the new one.
                this.m_PropertyChangedHandlers = (global::System.ComponentModel.PropertyChangedEventHandler)global::System.Delegate.Combine(this.m_PropertyChangedHandlers, value);
                global::System.GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                // Delegate.Remove takes out the last matching entry and gives null once the last
                // handler is gone, which the raise method checks for.
                this.m_PropertyChangedHandlers = (global::System.ComponentModel.PropertyChangedEventHandler)global::System.Delegate.Remove(this.m_PropertyChangedHandlers, value);
                global::System.GC.KeepAlive(this);
            }
        }

        [SpecialName]
        protected virtual void raise_PropertyChanged(object sender, global::System.ComponentModel.PropertyChangedEventArgs args) {
            // Copying the field into a local first means a concurrent remove that sets it to null
            // between the check and the call cannot cause a NullReferenceException; handlers
            // removed after the copy still receive this event.
            PropertyChangedEventHandler eh = this.m_PropertyChangedHandlers;
            if (eh != null) {
                eh(sender, args);
            }
        }

        /// <summary>
        /// Virtual, so derived view models can add notifications for dependent properties after the
        /// named one has gone out.
        /// </summary>
        public virtual void RaisePropertyChanged(string propertyName) {
            this.raise_PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Invocation list behind ErrorsChanged, kept the same way as the PropertyChanged list.
        /// </summary>
        private global::System.EventHandler<global::System.ComponentModel.DataErrorsChangedEventArgs> m_ErrorsChangedHandlers;

        public virtual event global::System.EventHandler<global::System.ComponentModel.DataErrorsChangedEventArgs> ErrorsChanged {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                this.m_ErrorsChangedHandlers = (global::System.EventHandler<global::System.ComponentModel.DataErrorsChangedEventArgs>)global::System.Delegate.Combine(this.m_ErrorsChangedHandlers, value);
                global::System.GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                this.m_ErrorsChangedHandlers = (global::System.EventHandler<global::System.ComponentModel.DataErrorsChangedEventArgs>)global::System.Delegate.Remove(this.m_ErrorsChangedHandlers, value);
                global::System.GC.KeepAlive(this);
            }
        }

        [SpecialName]
        protected virtual void raise_ErrorsChanged(object sender, global::System.ComponentModel.DataErrorsChangedEventArgs args) {
            // Same local copy as in raise_PropertyChanged, for the same reason.
            global::System.EventHandler<global::System.ComponentModel.DataErrorsChangedEventArgs> eh = this.m_ErrorsChangedHandlers;
            if (eh != null) {
                eh(sender, args);
            }
        }

        /// <summary>
        /// Unlike RaisePropertyChanged this is not virtual, so derived classes cannot chain extra
        /// work onto error notifications here.
        /// </summary>
        public void RaiseErrorsChanged(string propertyName) {
            this.raise_ErrorsChanged(this, new global::System.ComponentModel.DataErrorsChangedEventArgs(propertyName));
        }

        /// <summary>Gets a pointer to the native model</summary>
        [Browsable(false)]
        public unsafe global::IWireframeLineBisectManager* RawNativeModel {
            get {
                // The manager pointer comes from the native model handle; KeepAlive keeps this
                // instance reachable until the read has finished.
                global::IWireframeLineBisectManager* return_value = this.m_spNativeModel.GetLineBisectManager();
                global::System.GC.KeepAlive(this);
                return return_value;
            }
        }

        private void Finalize_Derived() { }

        /// <summary>Provide the ability to define an action for destroying this view model aggregated top level sub-viewmodel properties that are affected by native model changes into property changes</summary>
        protected void RegisterPropertyDestroyer(Action destroyer) {
            // Adds the destroyer only when an equal delegate is not already in the invocation
            // list. Delegate equality compares target and method, so registering A and then A
            // again leaves the list as [A], and A runs once.
            if ((this.m_PropertyDestroyer == null) || (Array.LastIndexOf(this.m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)) {
                this.m_PropertyDestroyer = ((Action)(Delegate.Combine(this.m_PropertyDestroyer, destroyer)));
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Owning handle for the native model; it is released last in Dispose(bool).
        /// </summary>
        protected readonly global::LineBisectManagerHandle m_spNativeModel;

        /// <summary>Raw pointer to the model proxy</summary>
        protected unsafe global::IObservableModelProxy* m_pModelProxy;

        /// <summary>reference for if we're in the middle of a model destroyer</summary>
        protected bool m_InPropertyDestroyer;

        /// <summary>
        /// Observer handle; it is released before the native model handle.
        /// </summary>
        private readonly global::LineBisectObserverHandle m_spModelObserver;

        private bool m_IsDisposed;

        /// <summary>Destroyers registered through RegisterPropertyDestroyer</summary>
        private Action m_PropertyDestroyer;

        /// <summary>
        /// The nested finally blocks let each later step run even when an earlier one throws:
        /// derived cleanup, then the observer, then the model. With disposing false nothing here is
        /// released.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
            if (disposing) {
                try {
                    this.Dispose_Derived();
                }
                finally {
                    try {
                        this.m_spModelObserver.Dispose();
                    }
                    finally {
                        try {
                            this.m_spNativeModel.Dispose();
                        }
                        finally {}
                    }
                }
            }
        }

        public void Dispose() {
            // SuppressFinalize comes after the full Dispose(true), so the finalizer path does not
            // run again for an object that has already been cleaned up.
            this.Dispose(true);
            GC.SuppressFinalize(this);
            global::System.GC.KeepAlive(this);
        }
    }
}
namespace ZENVEVEL.ViewModels {
    using System;
    using System.ComponentModel;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using System.Windows.Input;

    /// <summary>
    /// Dialog layer that adds the four standard dialog commands to the line-bisect base.
    /// </summary>
    public class DialogViewModelBase8 : ManagedUI.Interop.NativeViewModelBase12, IDisposable {
        /// <summary>Has this ViewModel been disposed?</summary>
        private bool m_IsDisposed;

        /// <summary>
        /// Each command field is exposed through a get-only property and is cleared only by its
        /// Destroy method.
        /// </summary>
        private ICommand m_OKCommand;

        private ICommand m_ApplyCommand;

        private ICommand m_CancelCommand;

        private ICommand m_HelpCommand;

        private void Dispose_Derived() {
            if (!this.m_IsDisposed) {
                this.m_IsDisposed = true;
            }
        }

        private void Finalize_Derived() { }

        /// <summary>
        /// Gets the OKCommand.
        /// </summary>
        [DisplayName("OKCommand")]
        public ICommand OKCommand { get { return this.m_OKCommand; } }
        /// <summary>
        /// Sets the destroyer flag, nulls the field before raising PropertyChanged so bindings that
        /// re-read OKCommand get null rather than a command about to be disposed, and then disposes
        /// the old command only if it implements IDisposable. A field that is already null gives a
        /// null holder, and the ?. call skips it.
        /// </summary>
        private void DestroyOKCommandProperty() {
            base.m_InPropertyDestroyer = true;

            ICommand holder = this.m_OKCommand;
            this.m_OKCommand = null;

            this.RaisePropertyChanged("OKCommand");

            (holder as IDisposable)?.Dispose();

            GC.KeepAlive(this);
        }

        /// <summary>
        /// Gets the ApplyCommand.
        /// </summary>
        [DisplayName("ApplyCommand")]
        public ICommand ApplyCommand { get { return this.m_ApplyCommand; } }
        /// <summary>
        /// Same clear, notify and dispose sequence as DestroyOKCommandProperty, applied to
        /// ApplyCommand.
        /// </summary>
        private void DestroyApplyCommandProperty() {
            base.m_InPropertyDestroyer = true;

            ICommand holder = this.m_ApplyCommand;
            this.m_ApplyCommand = null;

            this.RaisePropertyChanged("ApplyCommand");

            (holder as IDisposable)?.Dispose();

            GC.KeepAlive(this);
        }

        /// <summary>
        /// Gets the CancelCommand.
        /// </summary>
        [DisplayName("CancelCommand")]
        public ICommand CancelCommand { get { return this.m_CancelCommand; } }
        /// <summary>
        /// Same sequence for CancelCommand.
        /// </summary>
        private void DestroyCancelCommandProperty() {
            base.m_InPropertyDestroyer = true;

            ICommand holder = this.m_CancelCommand;
            this.m_CancelCommand = null;

            this.RaisePropertyChanged("CancelCommand");

            (holder as IDisposable)?.Dispose();

            GC.KeepAlive(this);
        }

        /// <summary>
        /// Gets the HelpCommand.
        /// </summary>
        [DisplayName("HelpCommand")]
        public ICommand HelpCommand { get { return this.m_HelpCommand; } }
        /// <summary>
        /// Same sequence for HelpCommand.
        /// </summary>
        private void DestroyHelpCommandProperty() {
            base.m_InPropertyDestroyer = true;

            ICommand holder = this.m_HelpCommand;
            this.m_HelpCommand = null;

            this.RaisePropertyChanged("HelpCommand");

            (holder as IDisposable)?.Dispose();

            GC.KeepAlive(this);
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
            // The flag is set inside try so that base.Dispose(true) in the finally still releases
            // the base handles if that step throws; the false branch forwards to
            // base.Dispose(false), where the base skips all cleanup.
            if (disposing) {
                try {
                    if (!this.m_IsDisposed) {
                        this.m_IsDisposed = true;
                    }
                }
                finally {
                    base.Dispose(true);
                }
            }
            else {
                try {}
                finally {
                    base.Dispose(false);
                }
            }
        }
    }
}
