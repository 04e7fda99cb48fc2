/*
 * Wraps native memory pointers in disposable handle classes and builds a notifying view-model base
 * on one of them. Each handle class has the same shape: a private pointer to a native block, a
 * reset that passes the block to a Module1 routine, and a Dispose pair that picks managed or
 * native cleanup. Two of the handles also have an accessor that reads the interface pointer stored
 * at the start of the block. EditableViewModelBase holds a DirectionMethodHandle for its native
 * model and a DirectionMethodObserverHandle. It raises PropertyChanged and ErrorsChanged for
 * subscribers, answers IsInvalid from the native model, and on explicit disposal releases its
 * managed state, then the observer handle, then the model handle.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;

using NativeInterop;

public sealed partial class SurfaceTrimToPlaneHandle : IDisposable
{
    /// <summary>
    /// Points at native memory whose first pointer-sized slot holds the ISurfaceTrimToPlaneManager
    /// pointer; the accessors below read that slot on every call rather than caching it.
    /// </summary>
    private unsafe NativeTokenGarnet* pPtr;

    public unsafe ISurfaceTrimToPlaneManager* GetManager()
    {
        // Casts the block address to a pointer-to-pointer and dereferences it, so the result is
        // the interface pointer the block currently stores, not pPtr itself.
        ISurfaceTrimToPlaneManager* t_Manager = *(ISurfaceTrimToPlaneManager**)pPtr;
        // Keeps this handle reachable until the native read finishes, so the collector cannot
        // reclaim it while pPtr is still in use.
        GC.KeepAlive(this);
        return t_Manager;
    }

    /// <summary>
    /// SpecialName with the op_MemberSelection name marks this as the member-selection (-&gt;)
    /// operator for languages that map it; it returns the same pointer as GetManager.
    /// </summary>
    [SpecialName]
    public unsafe ISurfaceTrimToPlaneManager* op_MemberSelection()
    {
        ISurfaceTrimToPlaneManager* t_Manager = *(ISurfaceTrimToPlaneManager**)pPtr;
        GC.KeepAlive(this);
        return t_Manager;
    }

    public unsafe void reset()
    {
        // Hands the raw block to the Module1 routine; the KeepAlive after it keeps the handle
        // alive for the whole native call.
        Module1.ResetSurfaceTrimToPlaneManager(pPtr);
        GC.KeepAlive(this);
    }

    /// <summary>
    /// Exactly one branch runs per call: true (the explicit Dispose path) goes to DisposeManaged,
    /// false goes to DisposeNative.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected void Dispose(bool disposing)
    {
        if (disposing)
        {
            DisposeManaged();
        }
        else
        {
            DisposeNative();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        // Runs after Dispose(true), so the object leaves the finalization queue only once managed
        // cleanup has returned; if Dispose(true) throws, this line is skipped.
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}

public sealed partial class ModelObserverHandle7 : IDisposable
{
    /// <summary>
    /// Same pattern as SurfaceTrimToPlaneHandle, but for an observer block; it has no pointer
    /// accessor, only reset and disposal.
    /// </summary>
    private unsafe NativeBlock0672* pPtr;

    public unsafe void reset()
    {
        Module1.ResetModelObserver(pPtr);
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose(bool disposing)
    {
        if (disposing)
        {
            DisposeManaged();
        }
        else
        {
            DisposeNative();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}

public sealed partial class DirectionMethodHandle : IDisposable
{
    private unsafe NativeTokenFjord* pPtr;

    public unsafe ISurfaceTrimToPlaneManager.IEditableDirectionMethod* GetDirectionMethod()
    {
        // Reads the IEditableDirectionMethod pointer held in the first slot of the block that pPtr
        // addresses.
        ISurfaceTrimToPlaneManager.IEditableDirectionMethod* t_Method = *(ISurfaceTrimToPlaneManager.IEditableDirectionMethod**)pPtr;
        GC.KeepAlive(this);
        return t_Method;
    }

    [SpecialName]
    public unsafe ISurfaceTrimToPlaneManager.IEditableDirectionMethod* op_MemberSelection()
    {
        ISurfaceTrimToPlaneManager.IEditableDirectionMethod* t_Method = *(ISurfaceTrimToPlaneManager.IEditableDirectionMethod**)pPtr;
        GC.KeepAlive(this);
        return t_Method;
    }

    public unsafe void reset()
    {
        Module1.ResetDirectionMethod(pPtr);
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose(bool disposing)
    {
        if (disposing)
        {
            DisposeManaged();
        }
        else
        {
            DisposeNative();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}

public sealed partial class DirectionMethodObserverHandle : IDisposable
{
    /// <summary>
    /// Observer counterpart to DirectionMethodHandle; its only operations are reset and disposal.
    /// </summary>
    private unsafe NativeBlock0663* pPtr;

    public unsafe void reset()
    {
        Module1.ResetDirectionMethodObserver(pPtr);
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose(bool disposing)
    {
        if (disposing)
        {
            DisposeManaged();
        }
        else
        {
            DisposeNative();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}

namespace ManagedUI.Interop
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class EditableViewModelBase : IViewModelBase, System.IDisposable
    {
        public static String IsInvalidPropertyName = "IsInvalid";

        public static String ErrorSeverity = "Error";

        public static String WarningSeverity = "Warning";

        public static String InformationSeverity = "Information";

        /// <summary>
        /// Backing delegate for PropertyChanged. The add and remove accessors are Synchronized, so
        /// they lock this instance and two threads subscribing at once both end up in the combined
        /// delegate.
        /// </summary>
        private PropertyChangedEventHandler m_PropertyChanged;

        private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChanged;

        protected readonly DirectionMethodHandle m_spNativeModel;

        protected unsafe IObservableModelProxy* m_pModelProxy;

        protected bool m_InPropertyDestroyer;

        private readonly DirectionMethodObserverHandle m_spModelObserver;

        private bool m_IsDisposed;

        private Action m_PropertyDestroyer;

        public virtual event PropertyChangedEventHandler PropertyChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_PropertyChanged += value;
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_PropertyChanged -= value;
                GC.KeepAlive(this);
            }
        }

        protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Copies the delegate to a local so a concurrent unsubscribe between the null test and
            // the call cannot leave a null to invoke.
            PropertyChangedEventHandler t_Handler = m_PropertyChanged;
            if (t_Handler != null)
            {
                t_Handler(sender, e);
            }
        }

        public virtual void RaisePropertyChanged(string propertyName)
        {
            raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_ErrorsChanged += value;
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_ErrorsChanged -= value;
                GC.KeepAlive(this);
            }
        }

        protected virtual void raise_ErrorsChanged(object sender, DataErrorsChangedEventArgs e)
        {
            EventHandler<DataErrorsChangedEventArgs> t_Handler = m_ErrorsChanged;
            if (t_Handler != null)
            {
                t_Handler(sender, e);
            }
        }

        public void RaiseErrorsChanged(string propertyName)
        {
            raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
        }

        public unsafe bool IsInvalid {
            get {
                // Asks the native model on each read; no value is cached on the managed side.
                bool t_Return = m_spNativeModel.GetDirectionMethod()->GetIsInvalid();
                GC.KeepAlive(this);
                return t_Return;
            }
        }

        [Browsable(false)]
        public unsafe ISurfaceTrimToPlaneManager.IEditableDirectionMethod* RawNativeModel
        {
            get
            {
                ISurfaceTrimToPlaneManager.IEditableDirectionMethod* t_Return = m_spNativeModel.GetDirectionMethod();
                GC.KeepAlive(this);
                return t_Return;
            }
        }

        protected void RegisterPropertyDestroyer(Action destroyer)
        {
            // Adds destroyer only when an equal delegate is not already in the invocation list.
            // Delegate equality compares target and method, so registering the same method on the
            // same instance twice leaves one entry and it runs once.
            if (m_PropertyDestroyer == null || Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)
            {
                m_PropertyDestroyer += destroyer;
            }
            GC.KeepAlive(this);
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            // With disposing false nothing in this override runs, so the finalizer path leaves
            // both handles untouched.
            if (disposing)
            {
                // The nested finally blocks make sure the observer handle and then the model
                // handle are disposed even if DisposeManaged or the observer's Dispose throws. The
                // observer is always released before the model.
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

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}
