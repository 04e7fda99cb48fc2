/*
 * Connects a native wireframe spline endpoint condition to a data-binding view model.
 * EndpointConditionModelBase keeps the condition in a NativeEndpointConditionModel and an observer
 * of its model in a NativeObserverHandle7, and turns every native model change into
 * PropertyChanged with an empty name. Derived properties register setters for bool values, double
 * values and commands. ReleaseModel calls each of them with null before resetting the native
 * condition, and Dispose then disposes the observer handle and the model holder, in that order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Input;

public sealed partial class NativeObserverHandle7 : IDisposable
{
    /// <summary>
    /// Native block of the observer on the condition's model; reset hands it, together with ptr, to
    /// the native reset routine.
    /// </summary>
    private unsafe NativeLayouts.Block16Part87* pPtr;

    ~NativeObserverHandle7()
    {
        Dispose(false);
    }

    /// <summary>
    /// Explicit disposal goes through DestroyHandle and finalization through FinalizeHandle.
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
        // Prevents FinalizeHandle from running after DestroyHandle has already run.
        GC.SuppressFinalize(this);
    }

    public unsafe void reset(ManagedUI.Interop.NativeEndpointConditionInput* ptr)
    {
        Module1.ResetEndpointConditionObserver(pPtr, ptr);
        // Keeps the handle reachable until the native call has finished with pPtr.
        GC.KeepAlive(this);
    }
}

namespace ManagedUI.Interop
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class EndpointConditionModelBase : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable
    {
        private PropertyChangedEventHandler m_PropertyChangedHandler;
        private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChangedHandler;
        /// <summary>
        /// Holds the native condition. RawNativeModel reads it through get, and ReleaseModel resets
        /// it.
        /// </summary>
        protected readonly global::NativeEndpointConditionModel m_spNativeModel;
        private readonly global::NativeObserverHandle7 m_spModelObserverImpl;
        private bool m_IsDisposed;
        private Action<ICommand> m_CommandDestroyer;
        /// <summary>
        /// Holds bool and double setters in one list; each is called with null at release. A
        /// property assigned twice has two entries here.
        /// </summary>
        private readonly List<Delegate> m_PropertyDestroyers;

        /// <summary>
        /// Holds the host's endpoint condition for the life of the view model, with an observer of
        /// its model that reports its changes here.
        /// </summary>
        protected unsafe EndpointConditionModelBase(global::IWireframeSplineEndpointCondition* condition)
        {
            m_PropertyDestroyers = new List<Delegate>();
            m_spNativeModel = new global::NativeEndpointConditionModel(condition);
            // The empty name asks bindings to re-read every property. The list is created first
            // because the derived constructor's setters register into it after this constructor
            // returns.
            m_spModelObserverImpl = new global::NativeObserverHandle7((NativeEndpointConditionInput*)Module1.ObserveModel(&condition->Model, () => RaisePropertyChanged(string.Empty)));
        }

        /// <summary>
        /// Values and commands are nulled, and so disposed by the derived setters, before the
        /// native condition is reset, so they are released while the values they wrap still exist.
        /// </summary>
        private void ReleaseModel()
        {
            // Clear commands and properties before releasing the native model
            Action<ICommand> commandDestroyer = m_CommandDestroyer;
            if(commandDestroyer != null)
            {
                // Every setter combined into the delegate runs once with null. The field is then
                // cleared so that a second release does not repeat the calls.
                commandDestroyer(null);
                m_CommandDestroyer = null;
            }

            foreach(Delegate propertyDestroyer in m_PropertyDestroyers)
            {
                // DynamicInvoke is needed because the list mixes EditableBoolViewModel and
                // EditableDoubleViewModel setters. Exceptions arrive wrapped in
                // TargetInvocationException.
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
            // Synchronized takes the instance lock, so concurrent subscribers cannot overwrite
            // each other's Combine.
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
            // The local copy guards against an unsubscribe on another thread emptying the field
            // after the null check.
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

        public unsafe global::IWireframeSplineEndpointCondition* RawNativeModel
        {
            get
            {
                return m_spNativeModel.get();
            }
        }

        /// <summary>
        /// Both typed overloads feed the same list, so the release order is the order in which the
        /// properties were assigned.
        /// </summary>
        protected void RegisterBoolPropertyDestroyer(Action<EditableBoolViewModel> setter)
        {
            m_PropertyDestroyers.Add(setter);
        }

        protected void RegisterDoublePropertyDestroyer(Action<EditableDoubleViewModel> setter)
        {
            m_PropertyDestroyers.Add(setter);
        }

        protected void RegisterCommandDestroyer(Action<ICommand> setter)
        {
            // Combine keeps earlier setters, so every command registered by the derived class is
            // nulled by the one call in ReleaseModel.
            m_CommandDestroyer = (Action<ICommand>)Delegate.Combine(m_CommandDestroyer, setter);
        }

        /// <summary>
        /// Release, observer disposal and model disposal each run even if an earlier one throws.
        /// With disposing false nothing is done.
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
                // Nothing is validated here, so GetErrors gives an empty sequence for any property
                // name.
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
