public sealed partial class NativeEndpointsManagerHandle : System.IDisposable {
    private unsafe NativeInterop.NativeChunkRaven* pPtr;

    public unsafe IWireframeLineEndpointsManager* GetEndpointsManager() {
        IWireframeLineEndpointsManager* manager = *(IWireframeLineEndpointsManager**)this.pPtr;
        // Reads the manager pointer stored in the first word of the block by treating pPtr as a
        // pointer to a pointer. The manager belongs to the host, so callers must not free it. Call
        // this only before Dispose, because disposal sets pPtr to null.
        System.GC.KeepAlive(this);
        // The KeepAlive above keeps this handle reachable until the read has finished, so the
        // garbage collector cannot collect it while its block is still in use.
        return manager;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public unsafe IWireframeLineEndpointsManager* op_MemberSelection() {
        IWireframeLineEndpointsManager* manager = *(IWireframeLineEndpointsManager**)this.pPtr;
        System.GC.KeepAlive(this);
        return manager;
    }

    public unsafe void reset() {
        // Module1.ResetEndpointsManager clears the slot in the block through ClearSlot. pPtr is
        // left unchanged, so Dispose still frees the block later.
        Module1.ResetEndpointsManager(this.pPtr);
        System.GC.KeepAlive(this);
    }

    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing) {
        // Passing true runs DestroyNative and passing false runs FinalizeNative. Both pass the
        // block to Module1.DeleteBlock and then null pPtr, so the two paths end in the same state.
        if (disposing) {
            this.DestroyNative();
        }
        else {
            this.FinalizeNative();
        }
    }

    public void Dispose() {
        // Frees the block first. SuppressFinalize then tells the runtime that this object needs no
        // finalization.
        this.Dispose(true);
        System.GC.SuppressFinalize(this);
        System.GC.KeepAlive(this);
    }
}

public sealed partial class EndpointsModelObserverHandle : System.IDisposable {
    private unsafe NativeInterop.NativeBlock1044* pPtr;

    public unsafe void reset() {
        // Module1.ResetEndpointsObserver passes this block to ResetObserverSlot with a null second
        // argument. pPtr is unchanged, so the block is still released by Dispose.
        Module1.ResetEndpointsObserver(this.pPtr);
        System.GC.KeepAlive(this);
    }

    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing) {
        // Both paths end in Module1.DeleteObserverBlock. That call deletes the observer the block
        // owns, which detaches it and frees its GCHandle to the view model, and then frees the
        // block.
        if (disposing) {
            this.DestroyNative();
        }
        else {
            this.FinalizeNative();
        }
    }

    public void Dispose() {
        this.Dispose(true);
        System.GC.SuppressFinalize(this);
        System.GC.KeepAlive(this);
    }
}

namespace ManagedUI.Interop {
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class NativeEndpointsViewModelBase : IViewModelBase, IDisposable {
        /// <summary>Constant string representing the name of the IsInvalid property</summary>
        public static string IsInvalidPropertyName;

        /// <summary>Severity for DataError instances that are errors</summary>
        public static string ErrorSeverity;

        /// <summary>Severity for DataError instances that are warnings</summary>
        public static string WarningSeverity;

        /// <summary>Severity for DataError instances that are information messages</summary>
        public static string InformationSeverity;

        /// <summary>
        /// Backing delegate for PropertyChanged; it is null while no handler is subscribed.
        /// </summary>
        private PropertyChangedEventHandler m_PropertyChangedHandlers;

        public virtual event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                // Synchronized locks this instance around the accessor. Delegate.Combine builds a
                // new delegate that replaces the field, so two concurrent subscriptions cannot
                // lose one another.
                this.m_PropertyChangedHandlers = (global::System.ComponentModel.PropertyChangedEventHandler)global::System.Delegate.Combine(this.m_PropertyChangedHandlers, value);
                global::System.GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                this.m_PropertyChangedHandlers = (global::System.ComponentModel.PropertyChangedEventHandler)global::System.Delegate.Remove(this.m_PropertyChangedHandlers, value);
                global::System.GC.KeepAlive(this);
            }
        }

        [SpecialName]
        protected virtual void raise_PropertyChanged(object sender, global::System.ComponentModel.PropertyChangedEventArgs args) {
            // Copies the field to a local before the null check. A handler removed on another
            // thread between the check and the call then cannot turn the invocation into a call on
            // null.
            PropertyChangedEventHandler eh = this.m_PropertyChangedHandlers;
            if (eh != null) {
                eh(sender, args);
            }
        }

        public virtual void RaisePropertyChanged(string propertyName) {
            // Uses this view model as the sender. The Destroy*Property methods in the derived
            // class call it to announce a property they have just cleared.
            this.raise_PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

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

        public void RaiseErrorsChanged(string propertyName) {
            this.raise_ErrorsChanged(this, new global::System.ComponentModel.DataErrorsChangedEventArgs(propertyName));
        }

        /// <summary>Gets a pointer to the native model</summary>
        [Browsable(false)]
        public unsafe global::IWireframeLineEndpointsManager* RawNativeModel {
            get {
                // The pointer is read through m_spNativeModel, so it is valid only until that
                // handle is disposed and its block freed.
                global::IWireframeLineEndpointsManager* return_value = this.m_spNativeModel.GetEndpointsManager();
                global::System.GC.KeepAlive(this);
                return return_value;
            }
        }

        private void Finalize_Derived() { }

        /// <summary>Provide the ability to define an action for destroying this view model aggregated top level sub-viewmodel properties that are affected by native model changes into property changes</summary>
        protected void RegisterPropertyDestroyer(Action destroyer) {
            // Adds the destroyer only when it is not already in the invocation list, so
            // registering the same delegate twice still runs it once. For example, registering A,
            // A, then B gives [A, B]. Delegates compare by method and target, so a new delegate to
            // the same method on the same object counts as a duplicate.
            if ((this.m_PropertyDestroyer == null) || (Array.LastIndexOf(this.m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)) {
                this.m_PropertyDestroyer = ((Action)(Delegate.Combine(this.m_PropertyDestroyer, destroyer)));
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Handle to the native manager block. Dispose releases it last, after the observer.
        /// </summary>
        protected readonly global::NativeEndpointsManagerHandle m_spNativeModel;

        /// <summary>Raw pointer to the model proxy</summary>
        protected unsafe global::IObservableModelProxy* m_pModelProxy;

        /// <summary>reference for if we're in the middle of a model destroyer</summary>
        protected bool m_InPropertyDestroyer;

        /// <summary>
        /// Handle to the observer block. It is released after the property destroyers have run and
        /// before the manager handle.
        /// </summary>
        private readonly global::EndpointsModelObserverHandle m_spModelObserver;

        /// <summary>
        /// Lets Dispose_Derived run the registered destroyers only once, even if Dispose is called
        /// again.
        /// </summary>
        private bool m_IsDisposed;

        /// <summary>Destroyers registered through RegisterPropertyDestroyer</summary>
        private Action m_PropertyDestroyer;

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
            // Runs in this order: property destroyers, then the observer handle, then the manager
            // handle. The nested finally blocks ensure that a throw from a destroyer or from the
            // observer still lets the later handles be released. With disposing false, nothing is
            // released here.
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
            // Runs the full disposal chain, then suppresses finalization of this view model.
            this.Dispose(true);
            GC.SuppressFinalize(this);
            global::System.GC.KeepAlive(this);
        }
    }
}
namespace ZENVEVEL.ViewModels {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using System.Windows.Input;

    /// <summary>
    /// Adds four command properties to the base view model and keeps its own m_IsDisposed, which is
    /// separate from the base class's private flag of the same name.
    /// </summary>
    public class EndpointsDialogViewModelBase : ManagedUI.Interop.NativeEndpointsViewModelBase, IDisposable {
        /// <summary>Has this ViewModel been disposed?</summary>
        private bool m_IsDisposed;

        private ICommand m_OKCommand;

        private ICommand m_ApplyCommand;

        private ICommand m_CancelCommand;

        private ICommand m_HelpCommand;

        private void Dispose_Derived() {
            // Sets only this class's flag. The base class's Dispose_Derived is private and
            // separate, and it runs from base.Dispose.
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
        private void DestroyOKCommandProperty() {
            // Sets the base flag first, then clears the field and raises PropertyChanged, so
            // listeners that read OKCommand during the event see null. The old command is disposed
            // only after the announcement, and only if it implements IDisposable.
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
        private void DestroyApplyCommandProperty() {
            // Follows the same sequence as DestroyOKCommandProperty: flag, clear, announce
            // ApplyCommand, dispose the old value.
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
        private void DestroyCancelCommandProperty() {
            // Follows the same sequence as DestroyOKCommandProperty for CancelCommand.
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
        private void DestroyHelpCommandProperty() {
            // Follows the same sequence as DestroyOKCommandProperty for HelpCommand.
            base.m_InPropertyDestroyer = true;

            ICommand holder = this.m_HelpCommand;
            this.m_HelpCommand = null;

            this.RaisePropertyChanged("HelpCommand");

            (holder as IDisposable)?.Dispose();

            GC.KeepAlive(this);
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
            // When disposing, sets this class's flag and then always calls base.Dispose(true) from
            // finally, so the destroyers and native handles are released even if the first step
            // throws. Otherwise it forwards false, and the base releases nothing.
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
