/*
 * Base class for view models of the manager's editable geometry type. The constructor keeps a
 * handle to the native value and observes the value's model, raising PropertyChanged with an empty
 * name on each change. Subclass command properties register setters that DoDispose calls with
 * null. DoDispose then resets the value handle, and Dispose disposes the observer and the handle
 * in that order. Below come the native handle and observer wrappers: they read a pointer from
 * their native block or forward reset and disposal, ending with GC.KeepAlive. Last is a 64-byte
 * native buffer whose destruction passes it to Module1.DestroyObserverBlock.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using ManagedUI.Interop;

namespace ManagedUI.Interop
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class BlendThreeFilletsGeometryTypeViewModelBase : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable
    {
        /// <summary>
        /// Handle to the native editable geometry type; RawNativeModel reads the interface pointer
        /// out of it.
        /// </summary>
        protected readonly NativeEditableGeometryHandle m_spNativeModel;

        private readonly ModelObserverProxy m_spModelObserverImpl;

        private bool m_IsDisposed;

        private Action<ICommand> m_CommandDestroyer;

        private readonly List<Delegate> m_PropertyDestroyers;
        protected bool m_InPropertyDestroyer;

        /// <summary>
        /// Holds the host's geometry type value, with an observer of its model that reports its
        /// changes here.
        /// </summary>
        protected unsafe BlendThreeFilletsGeometryTypeViewModelBase(ISurfaceBlendThreeFilletsManager.IEditableGeometryType* value)
        {
            m_PropertyDestroyers = new List<Delegate>();
            m_spNativeModel = new NativeEditableGeometryHandle(value);
            // Observes value->Value.Model, so a change to the value itself refreshes every binding
            // through the empty property name.
            m_spModelObserverImpl = new ModelObserverProxy((OpaqueBlock039*)Module1.ObserveModel(&value->Value.Model, () => RaisePropertyChanged(string.Empty)));
        }

        /// <summary>
        /// Same order as the manager view model: command setters get null first, then any property
        /// setters, then the handle is reset.
        /// </summary>
        private void DoDispose()
        {
            var commandDestroyer = m_CommandDestroyer;
            if (commandDestroyer != null)
            {
                commandDestroyer(null);
                m_CommandDestroyer = null;
            }
            foreach (var propertyDestroyer in m_PropertyDestroyers)
            {
                propertyDestroyer.DynamicInvoke(new object[] { null });
            }
            m_spNativeModel.reset();
            if (!m_IsDisposed)
            {
                m_IsDisposed = true;
            }
        }

        public virtual event PropertyChangedEventHandler PropertyChanged;

        protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            var value = PropertyChanged;
            if (value != null)
            {
                value(sender, args);
            }
        }

        public virtual void RaisePropertyChanged(string propertyName)
        {
            raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        public virtual bool HasErrors
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get;
        }

        public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;

        protected virtual void raise_ErrorsChanged(object sender, DataErrorsChangedEventArgs args)
        {
            var value = ErrorsChanged;
            if (value != null)
            {
                value(sender, args);
            }
        }

        public void RaiseErrorsChanged(string propertyName)
        {
            this.raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
        }

        public unsafe ISurfaceBlendThreeFilletsManager.IEditableGeometryType* RawNativeModel
        {
            get
            {
                // GetGeometryType dereferences the handle's block to get the interface pointer;
                // KeepAlive holds this view model until that read is done.
                var result = this.m_spNativeModel.GetGeometryType();
                System.GC.KeepAlive(this);
                return result;
            }
        }

        protected void RegisterCommandDestroyer(Action<ICommand> setter)
        {
            this.m_CommandDestroyer = (Action<ICommand>)System.Delegate.Combine(this.m_CommandDestroyer, setter);
            System.GC.KeepAlive(this);
        }

        /// <summary>
        /// Nothing is released on the finalizer path. The nested finally blocks still dispose the
        /// observer and then the handle if DoDispose throws.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    this.DoDispose();
                }
                finally
                {
                    try
                    {
                        this.m_spModelObserverImpl.Dispose();
                    }
                    finally
                    {
                        try
                        {
                            this.m_spNativeModel.Dispose();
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
            System.GC.SuppressFinalize(this);
            System.GC.KeepAlive(this);
        }

        public virtual System.Collections.IEnumerable GetErrors(string propertyName)
        {
            // No errors are recorded on this view model: HasErrors is always false.
            return System.Array.Empty<object>();
        }
    }
}

namespace NativeLayouts
{
    /// <summary>
    /// Fixed 64-byte sequential layout; only the first 8 bytes are declared as m_Head, and Size
    /// covers the rest.
    /// </summary>
    [UnsafeValueType]
    [StructLayout(LayoutKind.Sequential, Size = 64)]
    [NativeCppClass]
    internal struct NativeBuffer64
    {
        private long m_Head;

        [SpecialName]
        public static unsafe void DisposeNative(NativeBuffer64* buffer)
        {
            // Reinterprets the buffer as a NativeObserverBlock and passes it to
            // Module1.DestroyObserverBlock, so the buffer must hold such a block.
            Module1.DestroyObserverBlock((NativeObserverBlock*)buffer);
        }
    }
}

public sealed partial class NativeEditableGeometryHandle : IDisposable
{
    private unsafe NativeLayouts.NativeBlob060* pPtr;
    public unsafe ISurfaceBlendThreeFilletsManager.IEditableGeometryType* GetGeometryType()
    {
        // Reads the block's first pointer-sized field as the interface pointer, so the block must
        // start with that pointer.
        var result = *(ISurfaceBlendThreeFilletsManager.IEditableGeometryType**)this.pPtr;
        System.GC.KeepAlive(this);
        return result;
    }
    [SpecialName]
    public unsafe ISurfaceBlendThreeFilletsManager.IEditableGeometryType* op_MemberSelection()
    {
        // Same read as GetGeometryType, under the name of the C++ member selection operator.
        var result = *(ISurfaceBlendThreeFilletsManager.IEditableGeometryType**)pPtr;
        System.GC.KeepAlive(this);
        return result;
    }
    public unsafe void reset()
    {
        // This keeps the wrapper reachable until Module1.ResetNativeEditableGeometryHandle returns.
        Module1.ResetNativeEditableGeometryHandle(pPtr);
        System.GC.KeepAlive(this);
    }
    /// <summary>
    /// Disposing selects ReleaseManaged; the finalizer path selects ReleaseUnmanaged.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            ReleaseManaged();
        }
        else
        {
            ReleaseUnmanaged();
        }
    }
    public void Dispose()
    {
        Dispose(true);
        System.GC.SuppressFinalize(this);
        System.GC.KeepAlive(this);
    }
}
public sealed partial class ModelObserverProxy : IDisposable
{
    /// <summary>
    /// Native record passed to Module1.ResetModelObserverProxy along with the replacement block.
    /// </summary>
    private unsafe NativeLayouts.NativeRecord101* pPtr;
    public unsafe void reset(ManagedUI.Interop.OpaqueBlock039* ptr)
    {
        // This keeps the wrapper reachable until Module1.ResetModelObserverProxy returns.
        Module1.ResetModelObserverProxy(pPtr, ptr);
        System.GC.KeepAlive(this);
    }
    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            ReleaseManaged();
        }
        else
        {
            ReleaseUnmanaged();
        }
    }
    public void Dispose()
    {
        Dispose(true);
        System.GC.SuppressFinalize(this);
        System.GC.KeepAlive(this);
    }
}
