/*
 * Wraps native font-reference, model, collection-observer and bounding-box handles in managed
 * owners, and builds WPF-style view models and a read-only observable collection on top of them.
 * Each handle class keeps one native pointer in pPtr and reads the wrapped interface from that
 * block's first pointer-sized field. Handle cleanup goes through Module1 calls or the
 * Dispose_TrueSafeHandle/Dispose_FalseSafeHandle pair. On Dispose(true), each view model base runs
 * its registered destroyer callbacks with null and resets its native model. It then disposes its
 * observer handle and, last, its model handle. ProxyCollectionBase drops its wrapping and observer
 * before disposing every item it holds, and derived classes set their own flag and then pass the
 * call to the base Dispose.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using NativeLayouts;
using ManagedUI.Interop;
using ZENVEVEL.Interop;
using System.Collections.ObjectModel;
using System.Reflection;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Input;

#pragma warning disable 1591

public sealed partial class FontReferenceHandle : IDisposable
{
    /// <summary>
    /// Native block owned by this wrapper. Its first pointer-sized field holds the IFontReference
    /// pointer that GetReference and op_MemberSelection read, so both need a non-null pPtr.
    /// </summary>
    private unsafe NativeBlob034* pPtr;

    public unsafe IFontReference* GetReference()
    {
        // Treats pPtr as a pointer to a pointer and loads that first field, handing the caller the
        // raw interface pointer with no reference-count change made here.
        IFontReference* result = *(IFontReference**)pPtr;
        // KeepAlive keeps this wrapper reachable until after the native read, so the GC cannot
        // collect it, or run cleanup tied to collection, while pPtr is still being dereferenced.
        GC.KeepAlive(this);
        return result;
    }

    /// <summary>
    /// Same read as GetReference, exposed under the special name used for the member-selection
    /// operator, so callers can use either one.
    /// </summary>
    [SpecialName]
    public unsafe IFontReference* op_MemberSelection(
    )
    {
        IFontReference* result = *(IFontReference**)pPtr;
        GC.KeepAlive(this);
        return result;
    }

    public unsafe void reset()
    {
        // Hands the whole native block to Module1 for release; nothing here reassigns pPtr
        // afterwards.
        global::Module1.ReleaseFontReferenceHandle(pPtr);
        GC.KeepAlive(this);
    }

    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        // disposing is true when called from the public Dispose below; a caller passing false is
        // routed to Dispose_FalseSafeHandle instead.
        if (disposing)
        {
            Dispose_TrueSafeHandle();
        }
        else
        {
            Dispose_FalseSafeHandle();
        }
    }

    public void Dispose()
    {
        // Runs the managed cleanup first, then tells the GC no finalization is needed, and
        // KeepAlive holds the object reachable through both calls.
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}

public sealed partial class FontReferenceObserver : IDisposable
{
    /// <summary>
    /// Native record behind the observer; reset passes it to Module1 together with the new observer
    /// pointer.
    /// </summary>
    private unsafe NativeRecord85* pPtr;

    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            Dispose_TrueSafeHandle();
        }
        else
        {
            Dispose_FalseSafeHandle();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }

    public unsafe void reset(
      global::ManagedUI.Interop.OpaqueBlock023* ptr
    )
    {
        // Module1 does the re-targeting from both pointers; pPtr itself is left unchanged here.
        global::Module1.ResetFontReferenceObserver(pPtr, ptr);
        GC.KeepAlive(this);
    }
}

namespace ManagedUI.Interop
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class NativeViewModelBase9 : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable
    {
        /// <summary>
        /// Backing multicast delegate for PropertyChanged. Delegates are immutable, so add and
        /// remove replace this field with a newly combined delegate.
        /// </summary>
        private PropertyChangedEventHandler m_PropertyChanged;
        private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChanged;

        private void ReleaseManagedResources()
        {
            // The command destroyer is one multicast delegate, so this single call passes null to
            // every registered command setter. Clearing the field afterwards keeps a second
            // release from invoking them again.
            Action<ICommand> commandDestroyer = this.m_CommandDestroyer;
            if (commandDestroyer != null)
            {
                commandDestroyer(null);
                this.m_CommandDestroyer = null;
            }
            // Property destroyers are stored as plain Delegate because their parameter types
            // differ, so DynamicInvoke is used with one null argument. It throws if a stored
            // delegate does not take exactly one parameter that accepts null.
            foreach (Delegate propertyDestroyer in this.m_PropertyDestroyers)
            {
                propertyDestroyer.DynamicInvoke(new object[] { null });
            }
            // The native model is released only after every managed setter has been cleared.
            this.m_spNativeModel.reset();
            // The flag is set last, so if any earlier step throws it stays false.
            if (!this.m_IsDisposed)
                this.m_IsDisposed = true;
        }

        public virtual event PropertyChangedEventHandler PropertyChanged
        {
            // Synchronized on an instance accessor locks on this, so concurrent subscribe and
            // unsubscribe calls are serialized and none is lost in the read-combine-write.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_PropertyChanged = (PropertyChangedEventHandler)Delegate.Combine(m_PropertyChanged, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_PropertyChanged = (PropertyChangedEventHandler)Delegate.Remove(m_PropertyChanged, value);
                GC.KeepAlive(this);
            }
        }
        [SpecialName]
        protected virtual void raise_PropertyChanged(
          object sender,
          PropertyChangedEventArgs args
        )
        {
            // Copies the field to a local first, so a handler removed on another thread between
            // the null check and the call cannot leave a null delegate being invoked.
            PropertyChangedEventHandler changed = this.m_PropertyChanged;
            if (changed != null)
                changed(sender, args);
        }

        public virtual void RaisePropertyChanged(
          string propertyName
        )
        {
            // The sender is always this view model, whatever object asked for the notification.
            this.raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.m_ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Combine((Delegate)this.m_ErrorsChanged, (Delegate)value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.m_ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Remove((Delegate)this.m_ErrorsChanged, (Delegate)value);
                GC.KeepAlive(this);
            }
        }

        [SpecialName]
        protected virtual void raise_ErrorsChanged(
          object sender,
          DataErrorsChangedEventArgs args
        )
        {
            // Same local-copy pattern as raise_PropertyChanged; with no subscribers it returns
            // without doing anything.
            EventHandler<DataErrorsChangedEventArgs> eventHandler = this.m_ErrorsChanged;
            if (eventHandler == null)
                return;
            eventHandler(sender, args);
        }

        /// <summary>
        /// Handle to the native font reference. ReleaseManagedResources resets it, and
        /// Dispose(true) disposes it after the observer handle.
        /// </summary>
        protected readonly FontReferenceHandle m_spNativeModel;
        private readonly FontReferenceObserver m_spModelObserverImpl;
        /// <summary>
        /// This class's own flag, separate from any same-named private flag in derived classes.
        /// </summary>
        private bool m_IsDisposed;
        /// <summary>
        /// Multicast delegate of command setters, invoked once with null during release.
        /// </summary>
        private Action<System.Windows.Input.ICommand> m_CommandDestroyer;
        /// <summary>
        /// Setters of varied delegate types, each invoked with null during release.
        /// </summary>
        private readonly List<Delegate> m_PropertyDestroyers;

        public unsafe IFontReference* RawNativeModel
        {
            get
            {
                // Reads through the handle on every access, so the result always comes from the
                // handle's current native block.
                IFontReference* result = this.m_spNativeModel.GetReference();
                GC.KeepAlive(this);
                return result;
            }
        }

        [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // With disposing false nothing is released in this class; only the managed path acts.
            if (disposing)
            {
                // Nested finally blocks make the observer handle and then the model handle get
                // disposed even if ReleaseManagedResources or the observer's Dispose throws. An
                // exception from a later step replaces one from an earlier step.
                try
                {
                    this.ReleaseManagedResources();
                }
                finally
                {
                    try
                    {
                        ((IDisposable)this.m_spModelObserverImpl).Dispose();
                    }
                    finally
                    {
                        ((IDisposable)this.m_spNativeModel).Dispose();
                    }
                }
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize((object)this);
            GC.KeepAlive(this);
        }
        public void RaiseErrorsChanged(string propertyName)
        {
            // The sender is always this view model.
            this.raise_ErrorsChanged((object)this, new DataErrorsChangedEventArgs(propertyName));
        }

        /// <summary>
        /// ErrorsChanged is raised only when RaiseErrorsChanged is called directly, never from any
        /// error tracking here.
        /// </summary>
        public virtual bool HasErrors
        {
            get
            {
                return false;
            }
        }

        public virtual System.Collections.IEnumerable GetErrors(string propertyName)
        {
            // No errors are recorded on this view model: HasErrors is always false.
            return System.Array.Empty<object>();
        }
    }
}

namespace ZENVEVEL.Interop
{
    /// <summary>
    /// Adds only its own disposed flag on top of the base view model and always forwards Dispose to
    /// the base.
    /// </summary>
    public class FontReferenceViewModel : NativeViewModelBase9
    {
        /// <summary>
        /// A separate private field from the base's m_IsDisposed, set only on this class's
        /// disposing path.
        /// </summary>
        private bool m_IsDisposed;

        [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // The flag is set before the base call, and the finally makes
                    // base.Dispose(true) run even if this step throws.
                    if (!this.m_IsDisposed)
                    this.m_IsDisposed = true;
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                // The empty try keeps the same shape as the true branch; base.Dispose(false) runs
                // unconditionally.
                try
                {
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    }
}

public sealed partial class ModelHandle2 : IDisposable
{
    /// <summary>
    /// Points at a 16-byte native block built by ConstructModelHandle, or is null if the allocation
    /// returned null.
    /// </summary>
    private unsafe Block16Part94* pPtr;

    public unsafe ModelHandle2(
      NativeModelRecord* t
    )
    {
        // The raw 16 bytes are allocated first, and ConstructModelHandle then builds the handle
        // inside that memory.
        Block16Part94* block = (Block16Part94*)global::Module1.@new(16u);
        Block16Part94* constructed;
        // flag records that the try block finished. It stays false only if ConstructModelHandle
        // throws, the one case in which the finally frees the block before the exception
        // propagates.
        bool flag = false;
        try
        {
            if (block != null)
            {
                constructed = global::Module1.ConstructModelHandle(block, t);
                flag = true;
            }
            else
            {
                // A null allocation is not reported as an error; pPtr simply ends up null.
                constructed = (Block16Part94*)0L;
                flag = true;
            }
        }
        finally
        {
            if (!flag)
                global::Module1.delete((void*)block, 16u);
        }
        this.pPtr = constructed;
        GC.KeepAlive(this);
    }

    public unsafe NativeModelRecord* GetModel()
    {
        // Loads the model pointer from the first field of the native block.
        NativeModelRecord* result = *(NativeModelRecord**)this.pPtr;
        GC.KeepAlive(this);
        return result;
    }

    [SpecialName]
    public unsafe ModelHandle2 op_Assign(NativeModelRecord* ptr)
    {
        // Assignment builds a new 16-byte native handle around ptr and replaces pPtr with it,
        // releasing the previous one. Passing null still allocates and constructs a handle that
        // wraps null. This is how teardown clears the wrapped model.
        Block16Part94* block = (Block16Part94*)global::Module1.@new(16u);
        Block16Part94* constructed;
        bool flag = false;
        try
        {
            if (block != null) {
                constructed = global::Module1.ConstructModelHandle(block, ptr);
                flag = true;
            }
            else
            {
                constructed = (Block16Part94*)0L;
                flag = true;
            }
        }
        finally
        {
            if (!flag)
                global::Module1.delete((void*)block, 16u);
        }
        // The old block is released only after the new one is fully constructed. If construction
        // throws, the exception leaves before this line and the handle still holds its previous
        // model.
        Dispose_TrueSafeHandle();
        this.pPtr = constructed;
        GC.KeepAlive(this);
        return this;
    }

    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        // Dispose(true) and op_Assign use the same Dispose_TrueSafeHandle to release the current
        // block.
        if (disposing)
            Dispose_TrueSafeHandle();
        else
        {
            Dispose_FalseSafeHandle();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize((object)this);
        GC.KeepAlive(this);
    }
}

public sealed partial class CollectionObserverHandle2 : IDisposable
{
    /// <summary>
    /// Native record for the collection observer. The first op_Assign creates it, and later
    /// assignments re-target it in place.
    /// </summary>
    private unsafe NativeRecord51* pPtr;

    [SpecialName]
    public unsafe CollectionObserverHandle2 op_Assign(
      ManagedUI.Interop.CollectionObserverImpl* ptr
    )
    {
        // Once a record exists, assignment goes through reset instead of allocating, so repeated
        // assignments, null included, reuse the same 16-byte block.
        if (this.pPtr != null)
        {
            this.reset(ptr);
            return this;
        }
        NativeRecord51* block = (NativeRecord51*)global::Module1.@new(16u);
        NativeRecord51* constructed;
        bool flag = false;
        try
        {
            if (block != null)
            {
                // Unlike ModelHandle2.op_Assign, no previous block is released here, because this
                // path runs only while pPtr is null.
                constructed = global::Module1.ConstructCollectionObserver(block, ptr);
                flag = true;
            }
            else
            {
                constructed = (NativeRecord51*)0L;
                flag = true;
            }
        }
        finally
        {
            // The block is freed only when ConstructCollectionObserver threw, and pPtr is then
            // left untouched.
            if (!flag)
                global::Module1.delete((void*)block, 16u);
        }
        this.pPtr = constructed;
        GC.KeepAlive(this);
        return this;
    }

    [SpecialName]
    public unsafe global::ManagedUI.Interop.CollectionObserverImpl* op_MemberSelection()
    {
        // Dereferences pPtr, so it needs an earlier op_Assign whose allocation succeeded.
        global::ManagedUI.Interop.CollectionObserverImpl* result = *(global::ManagedUI.Interop.CollectionObserverImpl**)this.pPtr;
        GC.KeepAlive(this);
        return result;
    }

    public unsafe void reset(
      global::ManagedUI.Interop.CollectionObserverImpl* ptr
    )
    {
        // Module1 does the re-targeting, and pPtr keeps pointing at the same record.
        global::Module1.ResetCollectionObserver(this.pPtr, ptr);
        GC.KeepAlive(this);
    }

    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
            Dispose_TrueSafeHandle();
        else
        {
            Dispose_FalseSafeHandle();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize((object)this);
        GC.KeepAlive(this);
    }
}

namespace ManagedUI.Interop
{
    [DefaultMember("Item")]
    public partial class ProxyCollectionBase : ReadOnlyObservableCollection<FontReferenceViewModel>, IDisposable
    {
        /// <summary>
        /// Set only at the very end of ReleaseManagedResources, so a release that throws part-way
        /// leaves it false and can run again.
        /// </summary>
        private bool m_IsDisposed;
        /// <summary>
        /// Callback that turns a native proxy into a FontReferenceViewModel; release sets it to
        /// null.
        /// </summary>
        private ProxyWrapping m_ProxyWrapping;
        /// <summary>
        /// Holds the wrapped native collection model. Release assigns null into it, and
        /// Dispose(true) disposes it last.
        /// </summary>
        private readonly ModelHandle2 m_spWrapping;
        /// <summary>
        /// Holds the native observer of the collection; it is detached and then re-targeted to null
        /// during release.
        /// </summary>
        private readonly CollectionObserverHandle2 m_spCollectionObserver;

        private unsafe void ReleaseManagedResources()
        {
            if (m_IsDisposed)
                return;
            // Teardown order is the wrapped model, then the wrapping callback, then the observer
            // detach and reset, and finally the items.
            m_spWrapping.op_Assign(null);
            m_ProxyWrapping = null;
            // The observer pointer is read through the holder before op_Assign(null) re-targets
            // it, which is why the detach call comes first.
            global::Module1.DetachCollectionObserver(m_spCollectionObserver.op_MemberSelection());
            m_spCollectionObserver.op_Assign(null);
            // Walks the collection's current items, skipping null entries. Each view model is
            // disposed, which releases its own observer and font-reference handles through the
            // base Dispose.
            using (IEnumerator<ZENVEVEL.Interop.FontReferenceViewModel> enumerator = GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    ZENVEVEL.Interop.FontReferenceViewModel __current = enumerator.Current;
                    ZENVEVEL.Interop.FontReferenceViewModel viewmodel = __current;
                    if (__current != null)
                        ((IDisposable)viewmodel).Dispose();
                }
            }
            // The guard at the top makes a second Dispose(true) skip every step, including the
            // native release step.
            if (m_IsDisposed)
                return;
            // ReleaseNativeResources has an empty body, and the flag is set only after it returns.
            ReleaseNativeResources();
            m_IsDisposed = true;
        }

        private void ReleaseNativeResources()
        {
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // As in the view models, nested finally blocks dispose the observer holder and then
            // the wrapping holder even if an earlier step throws.
            if (disposing)
            {
                try
                {
                    ReleaseManagedResources();
                }
                finally
                {
                    try
                    {
                        ((IDisposable)m_spCollectionObserver).Dispose();
                    }
                    finally
                    {
                        ((IDisposable)m_spWrapping).Dispose();
                    }
                }
            }
            else
            {
                // The non-disposing path touches no managed members and calls only
                // ReleaseNativeResources.
                ReleaseNativeResources();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

#region ProxyWrapping Delegate Definition

        /// <summary>
        /// Takes a raw native proxy pointer and returns the FontReferenceViewModel that represents
        /// it.
        /// </summary>
        unsafe public delegate ZENVEVEL.Interop.FontReferenceViewModel ProxyWrapping(IObservableModelProxy* proxy);
#endregion
    }
}
namespace ZENVEVEL.Interop
{
    /// <summary>
    /// Typed collection of font-reference view models over a native IFontReferenceCollection; both
    /// constructors only cast the input and pass it to the base.
    /// </summary>
    [DefaultMember("Item")]
    public class FontReferenceViewModelCollection : ProxyCollectionBase
    {
        /// <summary>
        /// Pointer casts are not checked, so input must point to an object usable as a
        /// NativeCollection.
        /// </summary>
        public unsafe FontReferenceViewModelCollection(
          IFontReferenceCollection* input,
          ProxyWrapping wrapping
        )
          : base((NativeCollection*)input, wrapping, 0)
        {
        }

        /// <summary>
        /// Unlike the other constructor, this one passes no wrapping callback to the base.
        /// </summary>
        public unsafe FontReferenceViewModelCollection(
          IFontReferenceCollection* input
        )
          : base((NativeCollection*)input)
        {
        }
    }
}

public sealed partial class BoundingBoxManagerHandle : IDisposable
{
    /// <summary>
    /// Native block whose first pointer-sized field holds the IBoundingBoxManager pointer that
    /// GetManager and op_MemberSelection return.
    /// </summary>
    private unsafe NativeManagerRecord* pPtr;

    public unsafe IBoundingBoxManager* GetManager()
    {
        IBoundingBoxManager* result = *(IBoundingBoxManager**)this.pPtr;
        GC.KeepAlive(this);
        return result;
    }

    [SpecialName]
    public unsafe IBoundingBoxManager* op_MemberSelection()
    {
        IBoundingBoxManager* result = *(IBoundingBoxManager**)this.pPtr;
        GC.KeepAlive(this);
        return result;
    }

    public unsafe void reset()
    {
        // Releases the block through the bounding-box release function in Module1; pPtr is not
        // reassigned.
        global::Module1.ReleaseBoundingBoxManagerHandle(this.pPtr);
        GC.KeepAlive(this);
    }

    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
            Dispose_TrueSafeHandle();
        else
        {
            Dispose_FalseSafeHandle();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize((object)this);
        GC.KeepAlive(this);
    }
}

public sealed partial class BoundingBoxObserverHandle : IDisposable
{
    /// <summary>
    /// Native record for the bounding-box observer, re-targeted through Module1 by reset.
    /// </summary>
    private unsafe NativeRecord54* pPtr;

    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
            Dispose_TrueSafeHandle();
        else
        {
            Dispose_FalseSafeHandle();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize((object)this);
        GC.KeepAlive(this);
    }

    public unsafe void reset(
      global::ManagedUI.Interop.BoundingBoxObserverImpl* ptr
    )
    {
        global::Module1.ResetBoundingBoxObserver(this.pPtr, ptr);
        GC.KeepAlive(this);
    }
}

namespace ManagedUI.Interop
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class BoundingBoxViewModelBase : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable
    {
        private PropertyChangedEventHandler m_PropertyChanged;
        private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChanged;

        private void ReleaseManagedResources()
        {
            // Teardown order matches the font view model base: command setters first, then
            // property setters, then a reset of the native manager.
            Action<ICommand> commandDestroyer = this.m_CommandDestroyer;
            if (commandDestroyer != null)
            {
                commandDestroyer(null);
                this.m_CommandDestroyer = null;
            }
            foreach (Delegate propertyDestroyer in this.m_PropertyDestroyers)
            {
                propertyDestroyer.DynamicInvoke(new object[] { null });
            }
            this.m_spNativeModel.reset();
            if (!this.m_IsDisposed)
                this.m_IsDisposed = true;
        }

        public virtual event PropertyChangedEventHandler PropertyChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_PropertyChanged = (PropertyChangedEventHandler)Delegate.Combine(m_PropertyChanged, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_PropertyChanged = (PropertyChangedEventHandler)Delegate.Remove(m_PropertyChanged, value);
                GC.KeepAlive(this);
            }
        }
        [SpecialName]
        protected virtual void raise_PropertyChanged(
          object sender,
          PropertyChangedEventArgs args
        )
        {
            PropertyChangedEventHandler changed = this.m_PropertyChanged;
            if (changed != null)
                changed(sender, args);
        }

        public virtual void RaisePropertyChanged(
          string propertyName
        )
        {
            this.raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.m_ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Combine((Delegate)this.m_ErrorsChanged, (Delegate)value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.m_ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Remove((Delegate)this.m_ErrorsChanged, (Delegate)value);
                GC.KeepAlive(this);
            }
        }

        [SpecialName]
        protected virtual void raise_ErrorsChanged(
          object sender,
          DataErrorsChangedEventArgs args
        )
        {
            EventHandler<DataErrorsChangedEventArgs> changed = this.m_ErrorsChanged;
            if (changed != null)
                changed(sender, args);
        }

        /// <summary>
        /// Holds the host's manager for the life of the view model, with an observer of the
        /// manager's model that reports its changes here.
        /// </summary>
        protected unsafe BoundingBoxViewModelBase(IBoundingBoxManager* manager)
        {
            // The list is created first because constructors of derived classes run after this
            // one, and any Register call they make adds to it.
            m_PropertyDestroyers = new List<Delegate>();
            m_spNativeModel = new BoundingBoxManagerHandle(manager);
            // Registers a callback on the Model field inside the native manager. Each change it
            // reports raises PropertyChanged with an empty name, not with one specific property.
            m_spModelObserverImpl = new BoundingBoxObserverHandle((BoundingBoxObserverImpl*)Module1.ObserveModel(&manager->Model, () => RaisePropertyChanged(string.Empty)));
        }

        protected readonly BoundingBoxManagerHandle m_spNativeModel;
        private readonly BoundingBoxObserverHandle m_spModelObserverImpl;
        private bool m_IsDisposed;
        private Action<ICommand> m_CommandDestroyer;
        private readonly List<Delegate> m_PropertyDestroyers;

        /// <summary>
        /// Property destroyers of different view-model types share one Delegate list, and release
        /// calls each one once with null.
        /// </summary>
        protected void RegisterEditableBoolDestroyer(Action<EditableBoolViewModel> setter)
        {
            m_PropertyDestroyers.Add(setter);
            GC.KeepAlive(this);
        }

        protected void RegisterEditableDoubleDestroyer(Action<EditableDoubleViewModel> setter)
        {
            m_PropertyDestroyers.Add(setter);
            GC.KeepAlive(this);
        }

        protected void RegisterEditableStringDestroyer(Action<EditableStringViewModel> setter)
        {
            m_PropertyDestroyers.Add(setter);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Command setters are combined into one multicast delegate, so registering the same setter
        /// twice makes it run twice at release.
        /// </summary>
        protected void RegisterCommandDestroyer(Action<ICommand> setter)
        {
            m_CommandDestroyer = (Action<ICommand>)Delegate.Combine(m_CommandDestroyer, setter);
            GC.KeepAlive(this);
        }

        public unsafe IBoundingBoxManager* RawNativeModel
        {
            get
            {
                // Reads through the handle on every access, so the result always comes from its
                // current native block.
                IBoundingBoxManager* result = this.m_spNativeModel.GetManager();
                GC.KeepAlive(this);
                return result;
            }
        }

        [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Same nested-finally order as the font base: release managed state, then dispose the
            // observer handle, then the manager handle.
            if (disposing)
            {
                try
                {
                    this.ReleaseManagedResources();
                }
                finally
                {
                    try
                    {
                        ((IDisposable)this.m_spModelObserverImpl).Dispose();
                    }
                    finally
                    {
                        ((IDisposable)this.m_spNativeModel).Dispose();
                    }
                }
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize((object)this);
            GC.KeepAlive(this);
        }
        public void RaiseErrorsChanged(string propertyName)
        {
            this.raise_ErrorsChanged((object)this, new DataErrorsChangedEventArgs(propertyName));
        }

        public virtual bool HasErrors
        {
            get
            {
                return false;
            }
        }

        public virtual System.Collections.IEnumerable GetErrors(string propertyName)
        {
            // No errors are recorded on this view model: HasErrors is always false.
            return System.Array.Empty<object>();
        }
    }
}

namespace ManagedUI.Interop
{
    /// <summary>
    /// Dialog view model with four replaceable command slots on top of the bounding-box base.
    /// </summary>
    public class DialogViewModel : BoundingBoxViewModelBase, IDisposable
    {
        private ICommand m_OKCommand;
        private ICommand m_ApplyCommand;
        private ICommand m_CancelCommand;
        private ICommand m_HelpCommand;

        /// <summary>
        /// Separate from the base's flag and set only on the disposing path.
        /// </summary>
        private bool m_IsDisposed;

        /// <summary>
        /// Protected, so only derived types can create a dialog; all native wiring happens in the
        /// base constructor.
        /// </summary>
        protected unsafe DialogViewModel(IBoundingBoxManager* manager)
            : base(manager)
        {
        }

        /// <summary>
        /// The setters only store the value and raise no PropertyChanged. These commands are not
        /// registered with RegisterCommandDestroyer, so release does not clear them.
        /// </summary>
        public ICommand OKCommand
        {
            get { return this.m_OKCommand; }
            set { this.m_OKCommand = value; }
        }
        public ICommand ApplyCommand
        {
            get { return this.m_ApplyCommand; }
            set { this.m_ApplyCommand = value; }
        }
        public ICommand CancelCommand
        {
            get { return this.m_CancelCommand; }
            set { this.m_CancelCommand = value; }
        }
        public ICommand HelpCommand
        {
            get { return this.m_HelpCommand; }
            set { this.m_HelpCommand = value; }
        }

        [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // Mirrors FontReferenceViewModel: the class's own flag is set first, then
                    // base.Dispose(true) runs in a finally.
                    if (!this.m_IsDisposed)
                    this.m_IsDisposed = true;
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                // In BoundingBoxViewModelBase, Dispose acts only when disposing is true, so this
                // branch releases nothing there.
                try
                {
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    }
}
