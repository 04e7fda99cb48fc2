/*
 * Read-only observable collection of FontReferenceViewModel items backed by native state. A
 * WrappingHandle and a CollectionObserverHandle link it to that native state, and a ProxyWrapping
 * delegate turns native proxies into items. Change notifications reach subscribers only while the
 * observer handle still points at a native object. Explicit disposal releases the native links,
 * disposes every item, and then disposes the two handles.
 */
namespace ManagedUI.Interop {
    using ManagedUI;
    using System;
    using System.Collections;
    using System.Collections.ObjectModel;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.ConstrainedExecution;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Runtime.Serialization.Formatters.Binary;
    using System.Runtime.Versioning;
    using System.Security;
    using System.Security.Permissions;
    using System.Windows;
    using System.Windows.Controls;

    [System.Reflection.DefaultMemberAttribute("Item")]
    public partial class NativeObservableCollection : System.Collections.ObjectModel.ReadOnlyObservableCollection<ZENVEVEL.Interop.FontReferenceViewModel>, System.IDisposable {
        private bool m_IsDisposed;
        private NativeObservableCollection.ProxyWrapping m_ProxyWrapping;
        private readonly global::WrappingHandle m_spWrapping;
        private readonly CollectionObserverHandle m_spCollectionObserver;
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing) {
            if (disposing) {
                // The nested finally blocks ensure the observer handle and then the wrapping
                // handle are disposed even if ReleaseCollection or the observer's disposal throws.
                try {
                    this.ReleaseCollection();
                }
                finally {
                    try {
                        ((System.IDisposable)(this.m_spCollectionObserver)).Dispose();
                    }
                    finally {
                        ((System.IDisposable)(this.m_spWrapping)).Dispose();
                    }
                }
            }
            else {
                this.FinalizeCollection();
            }
        }
        public void Dispose() {
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
            System.GC.KeepAlive(this);
        }
        private unsafe void ReleaseCollection() {
            this.m_spWrapping.reset();
            this.m_ProxyWrapping = null;
            // Detaches the observer through its native pointer before the reset below, while the
            // handle still holds that pointer.
            Module1.DetachCollectionObserver(this.m_spCollectionObserver.op_MemberSelection());
            this.m_spCollectionObserver.reset();
            // Disposes each non-null item without removing it from the list.
            System.Collections.Generic.IEnumerator<ZENVEVEL.Interop.FontReferenceViewModel> enum_temp = this.ObservableItems.GetEnumerator();
            try {
                while (enum_temp.MoveNext()) {
                    ZENVEVEL.Interop.FontReferenceViewModel i = enum_temp.Current;
                    if ((i != null)) {
                        ((System.IDisposable)(i)).Dispose();
                    }
                }
            }
            finally {
                if ((enum_temp != null)) {
                    enum_temp.Dispose();
                }
            }
            // m_IsDisposed makes FinalizeCollection run at most once through this path, even if
            // ReleaseCollection is reached again.
            if ((this.m_IsDisposed == false)) {
                this.FinalizeCollection();
                this.m_IsDisposed = true;
            }
        }
        private void FinalizeCollection() {
        }
        protected override unsafe void OnCollectionChanged(System.Collections.Specialized.NotifyCollectionChangedEventArgs args) {
            // Forwards the change to subscribers only while the observer handle's first slot is
            // non-null; otherwise the event is not raised.
            if ((this.m_spCollectionObserver.GetHandle() != null)) {
                base.OnCollectionChanged(args);
            }
        }
        protected System.Collections.ObjectModel.ObservableCollection<ZENVEVEL.Interop.FontReferenceViewModel> ObservableItems {
            get {
                // ReadOnlyObservableCollection can only wrap an ObservableCollection<T>, and Items
                // returns that wrapped list, so this cast succeeds.
                return (System.Collections.ObjectModel.ObservableCollection<ZENVEVEL.Interop.FontReferenceViewModel>)(this.Items);
            }
        }
        public unsafe delegate ZENVEVEL.Interop.FontReferenceViewModel ProxyWrapping(global::IObservableModelProxy* proxy);
    }
}
