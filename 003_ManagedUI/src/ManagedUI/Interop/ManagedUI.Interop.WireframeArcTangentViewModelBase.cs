/*
 * Base view model that exposes a native IWireframeArcTangentManager to data binding. It holds the
 * manager through a handle, plus an observer on the manager's model whose callback raises
 * PropertyChanged with an empty name, so every binding refreshes. Derived property setters hand
 * their destroyers to this class, and on disposal each is called with null to clear its property.
 * After that the manager handle is reset, then the observer and the handle are disposed in that
 * order. Errors are never reported.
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
// Main class for generated ViewModel for IWireframeArcTangentManager

[TypeConverter(typeof(ExpandableObjectConverter))]
public partial class WireframeArcTangentViewModelBase : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable
{
    private PropertyChangedEventHandler m_PropertyChanged;

    private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChanged;

    protected readonly global::WireframeArcTangentHandle m_spNativeModel;

    private readonly global::WireframeArcTangentObserverHandle m_spModelObserverImpl;

    private bool m_IsDisposed;

    /// <summary>
    /// Set by a property destroyer while it clears its property during disposal.
    /// </summary>
    protected bool m_InPropertyDestroyer;

    /// <summary>
    /// Multicast chain of command setters. It is invoked once with null on disposal and then
    /// dropped.
    /// </summary>
    private Action<ICommand>? m_CommandDestroyer;

    /// <summary>
    /// Double property setters added through RegisterDoubleDestroyer, held as Delegate and called
    /// in registration order on disposal.
    /// </summary>
    private readonly List<Delegate> m_PropertyDestroyers;

    /// <summary>
    /// Holds the host's manager for the life of the view model, with an observer of the
    /// manager's model that reports its changes here.
    /// </summary>
    protected unsafe WireframeArcTangentViewModelBase(global::IWireframeArcTangentManager* manager)
    {
        m_PropertyDestroyers = new List<Delegate>();
        m_spNativeModel = new global::WireframeArcTangentHandle(manager);
        m_spModelObserverImpl = new global::WireframeArcTangentObserverHandle((OpaqueBlock100*)Module1.ObserveModel(&manager->Model, () => RaisePropertyChanged(string.Empty)));
    }

    private void ReleaseManagedState()
    {
        object[] array;
        Action<ICommand>? commandDestroyer = m_CommandDestroyer;
        if (commandDestroyer != null)
        {
            // Each command setter receives null. The chain is cleared afterwards, so a second
            // release does not call it again.
            commandDestroyer(null!);
            m_CommandDestroyer = null;
        }
        // Setters called with null do not register again, which keeps the list unchanged during
        // this loop. Adding to it here would make the enumerator throw InvalidOperationException.
        List<Delegate>.Enumerator enumerator = m_PropertyDestroyers.GetEnumerator();
        if (enumerator.MoveNext())
        {
            do
            {
                Delegate current = enumerator.Current;
                array = new object[1];
                array[0] = null!;
                // DynamicInvoke passes one null argument whatever the setter's declared type, so
                // each property is set to null and its old value disposed.
                current.DynamicInvoke(array);
            }
            while (enumerator.MoveNext());
        }
        // Reached only after every property destroyer has returned.
        m_spNativeModel.reset();
        if (!m_IsDisposed)
        {
            m_IsDisposed = true;
        }
    }

    public virtual event PropertyChangedEventHandler PropertyChanged
    {
        // Add and remove lock on this instance, keeping the delegate chain consistent across
        // threads.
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
        // A local copy keeps the call from hitting null if the last handler is removed
        // concurrently.
        PropertyChangedEventHandler handler = m_PropertyChanged;
        if (handler != null)
        {
            handler(sender, args);
        }
    }

    /// <summary>
    /// Virtual so a derived class can add follow-up notifications. The model observer calls this
    /// with an empty name.
    /// </summary>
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
    
    public unsafe global::IWireframeArcTangentManager* RawNativeModel
    {
        get
        {
            // Fetched from the handle on every access and never cached here.
            global::IWireframeArcTangentManager* result = m_spNativeModel.GetNativeModel();
            GC.KeepAlive(this);
            return result;
        }
    }
    
    protected void RegisterDoubleDestroyer(Action<EditableDoubleViewModel> setter)
    {
        m_PropertyDestroyers.Add(setter);
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        // Nothing is released here when disposing is false.
        if (disposing)
        {
            // Nested finally blocks keep the steps independent. The observer is disposed even if
            // releasing state throws, and the manager handle is disposed even if the observer's
            // disposal throws.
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
