/*
 * Base view model that exposes a native IWireframeArcPolarManager to data binding. The constructor
 * wraps the manager in a handle and observes the manager's model. That observer raises
 * PropertyChanged with an empty name, which binding treats as all properties changed. Derived
 * setters register destroyers here, and on disposal each is called with null to clear its
 * property. After that the manager handle is reset, and the observer is disposed before the
 * handle. Error reporting always reports none.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;

#pragma warning disable IDE0060

#nullable enable

namespace ManagedUI.Interop
{
// Main class for generated ViewModel for IWireframeArcPolarManager

[TypeConverter(typeof(ExpandableObjectConverter))]
public partial class WireframeArcPolarViewModelBase : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable
{
    private PropertyChangedEventHandler m_PropertyChanged;

    private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChanged;

    protected readonly global::WireframeArcPolarHandle m_spNativeModel;

    private readonly global::WireframeArcPolarObserverHandle m_spModelObserverImpl;

    private bool m_IsDisposed;

    /// <summary>
    /// Set by a property destroyer while it clears its property during disposal.
    /// </summary>
    protected bool m_InPropertyDestroyer;

    /// <summary>
    /// Every command setter combined through RegisterCommandDestroyer. It is null until the first
    /// registration and again after disposal.
    /// </summary>
    private Action<ICommand>? m_CommandDestroyer;

    /// <summary>
    /// Bool and double property setters stored as Delegate so both kinds share one list. Each is
    /// called once with null on disposal.
    /// </summary>
    private readonly List<Delegate> m_PropertyDestroyers;

    /// <summary>
    /// Holds the host's manager for the life of the view model, with an observer of the
    /// manager's model that reports its changes here.
    /// </summary>
    protected unsafe WireframeArcPolarViewModelBase(global::IWireframeArcPolarManager* manager)
    {
        m_PropertyDestroyers = new List<Delegate>();
        m_spNativeModel = new global::WireframeArcPolarHandle(manager);
        m_spModelObserverImpl = new global::WireframeArcPolarObserverHandle((OpaqueBlock099*)Module1.ObserveModel(&manager->Model, () => RaisePropertyChanged(string.Empty)));
    }

    private void ReleaseManagedState()
    {
        object[] array;
        Action<ICommand>? commandDestroyer = m_CommandDestroyer;
        if (commandDestroyer != null)
        {
            // Calls every combined command setter with null. A null value registers nothing, so
            // the chain does not change while it runs.
            commandDestroyer(null!);
            m_CommandDestroyer = null;
        }
        // Enumerating is safe only because setters called with null add nothing to the list. An
        // item added mid-loop would make the enumerator throw.
        List<Delegate>.Enumerator enumerator = m_PropertyDestroyers.GetEnumerator();
        if (enumerator.MoveNext())
        {
            do
            {
                Delegate current = enumerator.Current;
                array = new object[1];
                array[0] = null!;
                // DynamicInvoke handles the mixed delegate types with one null argument. A setter
                // registered twice runs twice, but the second call finds the field already null
                // and does nothing.
                current.DynamicInvoke(array);
            }
            while (enumerator.MoveNext());
        }
        // Reached only after every destroyer has returned.
        m_spNativeModel.reset();
        if (!m_IsDisposed)
        {
            m_IsDisposed = true;
        }
    }

    public virtual event PropertyChangedEventHandler PropertyChanged
    {
        // Synchronized locks on this instance, so a concurrent add and remove cannot lose a
        // subscription.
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
    protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs args)
    {
        // Copied to a local so a concurrent remove cannot make it null between the check and the
        // call.
        PropertyChangedEventHandler handler = m_PropertyChanged;
        if (handler != null)
        {
            handler(sender, args);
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
            m_ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Combine(m_ErrorsChanged, value);
            GC.KeepAlive(this);
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        remove
        {
            m_ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Remove(m_ErrorsChanged, value);
            GC.KeepAlive(this);
        }
    }

    [SpecialName]
    protected virtual void raise_ErrorsChanged(object? sender, DataErrorsChangedEventArgs args)
    {
        EventHandler<DataErrorsChangedEventArgs>? handler = m_ErrorsChanged;
        if (handler != null)
        {
            handler(sender, args);
        }
    }

    public void RaiseErrorsChanged(string? propertyName)
    {
        raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
    }
    
    public unsafe global::IWireframeArcPolarManager* RawNativeModel
    {
        get
        {
            // Read through the handle on each access, so it reflects the handle's current slot.
            global::IWireframeArcPolarManager* result = m_spNativeModel.GetNativeModel();
            GC.KeepAlive(this);
            return result;
        }
    }
    
    protected void RegisterBoolDestroyer(Action<EditableBoolViewModel> setter)
    {
        m_PropertyDestroyers.Add(setter);
        GC.KeepAlive(this);
    }
    
    protected void RegisterDoubleDestroyer(Action<EditableDoubleViewModel> setter)
    {
        m_PropertyDestroyers.Add(setter);
        GC.KeepAlive(this);
    }

    protected void RegisterCommandDestroyer(Action<ICommand>? setter)
    {
        // Combine appends to the multicast chain, and a null setter leaves it unchanged.
        m_CommandDestroyer = (Action<ICommand>?)Delegate.Combine(m_CommandDestroyer, setter);
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        // With disposing false, nothing is released at this level.
        if (disposing)
        {
            // Each release step sits in a finally of the one before. A throw from the destroyers
            // still disposes the observer, and a throw there still disposes the manager handle.
            try
            {
                ReleaseManagedState();
            }
            finally
            {
                try
                {
                    m_spModelObserverImpl.Dispose();
                }
                finally
                {
                    try
                    {
                        m_spNativeModel.Dispose();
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
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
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
