/*
 * Holds a pointer to a native record whose first slot points to a NativeBlockSmall01, and hands
 * that inner pointer out through GetHandle or op_MemberSelection, which return the same value.
 * reset passes the record to Module1.ResetCollectionObserver. Dispose(true) calls ReleasePointer
 * and Dispose(false) calls FinalizePointer. NativeObservableCollection checks whether GetHandle is
 * null to decide whether to forward collection-change events.
 */
namespace ManagedUI.Interop {
    using ManagedUI;
    using System;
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

    public sealed partial class CollectionObserverHandle : System.IDisposable {
        private unsafe NativeInterop.NativeRecord025* pPtr;
        public unsafe NativeBlockSmall01* GetHandle() {
            // Treats pPtr as a pointer to a pointer and reads its first slot, so pPtr must be
            // non-null.
            NativeBlockSmall01* _temp_retval = *((NativeBlockSmall01**)(this.pPtr));
            System.GC.KeepAlive(this);
            return _temp_retval;
        }
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        public unsafe NativeBlockSmall01* op_MemberSelection() {
            NativeBlockSmall01* _obj = *((NativeBlockSmall01**)(this.pPtr));
            NativeBlockSmall01* _temp_retval = _obj;
            System.GC.KeepAlive(this);
            return _temp_retval;
        }
        public unsafe void reset() {
            Module1.ResetCollectionObserver(this.pPtr);
            System.GC.KeepAlive(this);
        }
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
        protected void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing) {
            if (disposing) {
                this.ReleasePointer();
            }
            else {
                this.FinalizePointer();
            }
        }
        public void Dispose() {
            this.Dispose(true);
            // Tells the runtime to skip this object's finalizer, because the explicit release has
            // already run.
            System.GC.SuppressFinalize(this);
            System.GC.KeepAlive(this);
        }
    }
}
