/*
 * Connects a native surface blend parameters object to a data-binding view model. One sealed
 * handle owns the native block that holds the parameters interface pointer, and another owns the
 * native block of an observer that watches the parameters' model. The model base class creates one
 * of each and turns every native model change into PropertyChanged with an empty name. Derived
 * classes register setters for their commands and editable values. On Dispose these setters are
 * called with null, then the native parameters are reset, then the observer handle and the
 * parameters handle are disposed, in that order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Input;

public sealed partial class SurfaceBlendParametersHandle : IDisposable
{
    /// <summary>
    /// Native block whose first field is the parameters interface pointer. GetNativeModel and
    /// op_MemberSelection both read that field by treating this pointer as a pointer to a pointer.
    /// </summary>
    private unsafe NativeLayouts.NativeBlob059* pPtr;

    public unsafe ISurfaceBlendSplineParameters* GetNativeModel()
    {
        return *(ISurfaceBlendSplineParameters**)pPtr;
    }

    /// <summary>
    /// Gives the same result as GetNativeModel: the pointer stored at the start of the block.
    /// </summary>
    public unsafe ISurfaceBlendSplineParameters* op_MemberSelection()
    {
        return *(ISurfaceBlendSplineParameters**)pPtr;
    }

    public unsafe void reset()
    {
        Module1.ResetSurfaceBlendParameters(pPtr);
        // Keeps this handle reachable until the native reset returns, so the finalizer cannot
        // release the block while the call is still using pPtr.
        GC.KeepAlive(this);
    }

    ~SurfaceBlendParametersHandle()
    {
        Dispose(false);
    }

    /// <summary>
    /// Explicit disposal takes the DestroyHandle path and finalization takes the FinalizeHandle
    /// path; nothing else is done here.
    /// </summary>
    private void Dispose(bool disposing)
    {
        if(disposing)
        {
            DestroyHandle();
        }
        else
        {
            FinalizeHandle();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        // Stops the finalizer after explicit disposal, so the block is not also released a second
        // time through FinalizeHandle.
        GC.SuppressFinalize(this);
    }
}

public sealed partial class SurfaceBlendObserverHandle : IDisposable
{
    private unsafe NativeLayouts.NativeRecord100* pPtr;

    ~SurfaceBlendObserverHandle()
    {
        Dispose(false);
    }

    private void Dispose(bool disposing)
    {
        if(disposing)
        {
            DestroyHandle();
        }
        else
        {
            FinalizeHandle();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Hands the observer block and ptr to the native reset routine. KeepAlive then holds the
    /// handle until that call returns.
    /// </summary>
    public unsafe void reset(ManagedUI.Interop.OpaqueBlock038* ptr)
    {
        Module1.ResetSurfaceBlendObserver(pPtr, ptr);
        GC.KeepAlive(this);
    }
}

namespace ManagedUI.Interop
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class SurfaceBlendParametersModelBase : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable
    {
        private PropertyChangedEventHandler m_PropertyChangedHandler;
        private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChangedHandler;
        /// <summary>
        /// Owns the native parameters. Dispose disposes it last, after the observer that watches
        /// its model.
        /// </summary>
        protected readonly global::SurfaceBlendParametersHandle m_spNativeModel;
        private readonly global::SurfaceBlendObserverHandle m_spModelObserverImpl;
        private bool m_IsDisposed;
        private Action<ICommand> m_CommandDestroyer;
        /// <summary>
        /// Setters registered by derived properties, each called with null in ReleaseModel. Every
        /// non-null assignment adds another entry, and the list is never cleared.
        /// </summary>
        private readonly List<Delegate> m_PropertyDestroyers;

        /// <summary>
        /// Holds the host's surface parameters for the life of the view model, with an observer of
        /// their model that reports its changes here.
        /// </summary>
        protected unsafe SurfaceBlendParametersModelBase(global::ISurfaceBlendSplineParameters* value)
        {
            m_PropertyDestroyers = new List<Delegate>();
            m_spNativeModel = new global::SurfaceBlendParametersHandle(value);
            // The empty property name tells bindings, by the INotifyPropertyChanged convention,
            // that every property may have changed. The list above is created first because the
            // derived constructor's setters, which run after this constructor, add to it.
            m_spModelObserverImpl = new global::SurfaceBlendObserverHandle((OpaqueBlock038*)Module1.ObserveModel(&value->Model, () => RaisePropertyChanged(string.Empty)));
        }

        /// <summary>
        /// Commands and editable values are set to null before the native parameters are reset. The
        /// derived setters dispose the replaced values, so they are released while the native
        /// values they were built from still exist.
        /// </summary>
        private void ReleaseModel()
        {
            // Clear commands and properties before releasing the native model
            Action<ICommand> commandDestroyer = m_CommandDestroyer;
            if(commandDestroyer != null)
            {
                // One call runs every setter combined into the multicast delegate, and each one
                // receives null.
                commandDestroyer(null);
                m_CommandDestroyer = null;
            }

            foreach(Delegate propertyDestroyer in m_PropertyDestroyers)
            {
                // DynamicInvoke lets one list hold setters with different parameter types. An
                // exception thrown inside a setter arrives wrapped in TargetInvocationException.
                propertyDestroyer.DynamicInvoke(new object[] { null });
            }

            m_spNativeModel.reset();

            if(!m_IsDisposed)
            {
                m_IsDisposed = true;
            }
        }

        public virtual event PropertyChangedEventHandler PropertyChanged
        {
            // Synchronized locks on this instance, so a concurrent subscribe and unsubscribe
            // cannot lose a handler while the multicast delegate is rebuilt.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_PropertyChangedHandler = (PropertyChangedEventHandler)Delegate.Combine(m_PropertyChangedHandler, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_PropertyChangedHandler = (PropertyChangedEventHandler)Delegate.Remove(m_PropertyChangedHandler, value);
            }
        }

        protected virtual void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // The delegate is copied first, so an unsubscribe on another thread between the null
            // check and the call cannot leave a null to invoke.
            PropertyChangedEventHandler handler = m_PropertyChangedHandler;
            if(handler != null)
            {
                handler(sender, e);
            }
        }

        public virtual void RaisePropertyChanged(string propertyName)
        {
            OnPropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_ErrorsChangedHandler = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Combine(m_ErrorsChangedHandler, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_ErrorsChangedHandler = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Remove(m_ErrorsChangedHandler, value);
            }
        }

        protected virtual void OnErrorsChanged(object sender, DataErrorsChangedEventArgs e)
        {
            EventHandler<DataErrorsChangedEventArgs> handler = m_ErrorsChangedHandler;
            if(handler != null)
            {
                handler(sender, e);
            }
        }

        public unsafe global::ISurfaceBlendSplineParameters* RawNativeModel
        {
            get
            {
                return m_spNativeModel.GetNativeModel();
            }
        }

        protected void RegisterDoublePropertyDestroyer(Action<EditableDoubleViewModel> setter)
        {
            m_PropertyDestroyers.Add(setter);
        }

        protected void RegisterCommandDestroyer(Action<ICommand> setter)
        {
            // Combine appends, so when ReleaseModel invokes this delegate every registered command
            // setter runs in registration order.
            m_CommandDestroyer = (Action<ICommand>)Delegate.Combine(m_CommandDestroyer, setter);
        }

        /// <summary>
        /// Each step runs even if the one before throws: first the release of commands, values and
        /// native model, then the observer handle, then the parameters handle. With disposing false
        /// nothing is done.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if(disposing)
            {
                try
                {
                    ReleaseModel();
                }
                finally
                {
                    try
                    {
                        ((IDisposable)m_spModelObserverImpl).Dispose();
                    }
                    finally
                    {
                        ((IDisposable)m_spNativeModel).Dispose();
                    }
                }
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        public void RaiseErrorsChanged(string propertyName)
        {
            OnErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
        }

        public virtual bool HasErrors
        {
            get
            {
                // No validation happens at this level; a derived class can override this together
                // with GetErrors.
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
