/*
 * Connects a native wireframe spline blended parameters object to a data-binding view model.
 * WireframeBlendedParametersHandle owns the native block that holds the parameters interface
 * pointer, and WireframeBlendedObserverHandle owns the observer that watches the parameters'
 * model. WireframeBlendedParametersModelBase creates one of each in its constructor and reports
 * any native model change as PropertyChanged with an empty name. Dispose calls any registered
 * destroyers with null, resets the native parameters, then disposes the observer handle and
 * finally the parameters handle.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Input;

public sealed partial class WireframeBlendedParametersHandle : IDisposable
{
    /// <summary>
    /// Native block that begins with the interface pointer; both accessors below cast pPtr to a
    /// pointer to a pointer and read that first field.
    /// </summary>
    private unsafe NativeLayouts.NativeRecord42* pPtr;

    public unsafe IWireframeSplineBlendedParameters* GetNativeModel()
    {
        return *(IWireframeSplineBlendedParameters**)pPtr;
    }

    /// <summary>
    /// Gives the same result as GetNativeModel.
    /// </summary>
    public unsafe IWireframeSplineBlendedParameters* op_MemberSelection()
    {
        return *(IWireframeSplineBlendedParameters**)pPtr;
    }

    public unsafe void reset()
    {
        Module1.ResetWireframeBlendedParameters(pPtr);
        // Holds this handle alive until the native reset returns, so finalization cannot release
        // pPtr during the call.
        GC.KeepAlive(this);
    }

    ~WireframeBlendedParametersHandle()
    {
        Dispose(false);
    }

    /// <summary>
    /// The explicit path calls DestroyHandle; the finalizer path calls FinalizeHandle instead.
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
        // Once disposed explicitly, the finalizer is suppressed so FinalizeHandle does not run as
        // well.
        GC.SuppressFinalize(this);
    }
}

public sealed partial class WireframeBlendedObserverHandle : IDisposable
{
    private unsafe NativeLayouts.Block16Part84* pPtr;

    ~WireframeBlendedObserverHandle()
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
    /// Passes the observer block and ptr to the native reset. The KeepAlive that follows prevents
    /// finalization mid-call.
    /// </summary>
    public unsafe void reset(ManagedUI.Interop.NativeBlendedInput* ptr)
    {
        Module1.ResetWireframeBlendedObserver(pPtr, ptr);
        GC.KeepAlive(this);
    }
}

namespace ManagedUI.Interop
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class WireframeBlendedParametersModelBase : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable
    {
        private PropertyChangedEventHandler m_PropertyChangedHandler;
        private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChangedHandler;
        /// <summary>
        /// Owns the native parameters. It is disposed after the observer handle, so the observer
        /// never outlives the model it watches through this class.
        /// </summary>
        protected readonly global::WireframeBlendedParametersHandle m_spNativeModel;
        private readonly global::WireframeBlendedObserverHandle m_spModelObserverImpl;
        private bool m_IsDisposed;
        private Action<ICommand> m_CommandDestroyer;
        /// <summary>
        /// Setters that ReleaseModel calls with null, in list order. Entries stay in the list after
        /// release.
        /// </summary>
        private readonly List<Delegate> m_PropertyDestroyers;

        /// <summary>
        /// Holds the host's blend parameters for the life of the view model, with an observer of
        /// their model that reports its changes here.
        /// </summary>
        protected unsafe WireframeBlendedParametersModelBase(global::IWireframeSplineBlendedParameters* parameters)
        {
            m_PropertyDestroyers = new List<Delegate>();
            m_spNativeModel = new global::WireframeBlendedParametersHandle(parameters);
            // Any change to the parameters' model raises PropertyChanged with an empty name, which
            // bindings treat as all properties changed. The destroyer list is created before this
            // so that derived constructors can register into it.
            m_spModelObserverImpl = new global::WireframeBlendedObserverHandle((NativeBlendedInput*)Module1.ObserveModel(&parameters->Model, () => RaisePropertyChanged(string.Empty)));
        }

        /// <summary>
        /// Registered commands and values are nulled first, while the native parameters they came
        /// from still exist, and only then is the native model reset.
        /// </summary>
        private void ReleaseModel()
        {
            // Clear commands and properties before releasing the native model
            Action<ICommand> commandDestroyer = m_CommandDestroyer;
            if(commandDestroyer != null)
            {
                // One invocation reaches every combined setter with null. Clearing the field
                // afterwards stops a later ReleaseModel from calling the command setters again.
                commandDestroyer(null);
                m_CommandDestroyer = null;
            }

            foreach(Delegate propertyDestroyer in m_PropertyDestroyers)
            {
                // DynamicInvoke accepts setters of differing parameter types; a setter's exception
                // surfaces as TargetInvocationException.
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
            // Locks on the instance, so concurrent add and remove calls rebuild the multicast
            // delegate one at a time.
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
            // Reads the delegate once, so a concurrent unsubscribe cannot null it between the
            // check and the call.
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

        /// <summary>
        /// Uses the same local-copy pattern as OnPropertyChanged.
        /// </summary>
        protected virtual void OnErrorsChanged(object sender, DataErrorsChangedEventArgs e)
        {
            EventHandler<DataErrorsChangedEventArgs> handler = m_ErrorsChangedHandler;
            if(handler != null)
            {
                handler(sender, e);
            }
        }

        public unsafe global::IWireframeSplineBlendedParameters* RawNativeModel
        {
            get
            {
                return m_spNativeModel.GetNativeModel();
            }
        }

        /// <summary>
        /// Nested finally blocks ensure that the observer handle and then the parameters handle are
        /// disposed even if ReleaseModel throws. With disposing false nothing happens here.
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
                // This base class keeps no errors; overrides may supply them.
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
