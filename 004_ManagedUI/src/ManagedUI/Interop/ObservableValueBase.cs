using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

/// <summary>
/// Base of the ViewModels built on it: change notification for their properties and their
/// validation errors, and the dispose pattern they override.
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public abstract class ObservableValueBase : ManagedUI.Interop.IViewModelBase, IDisposable
{
    private PropertyChangedEventHandler m_PropertyChanged;

    private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChanged;

    /// <summary>
    /// Set by the derived classes' property destroyers while they clear a property.
    /// </summary>
    protected bool m_InPropertyDestroyer;

    private bool m_IsDisposed;

    public virtual event PropertyChangedEventHandler PropertyChanged
    {
        [MethodImpl(MethodImplOptions.Synchronized)]
        add
        {
            m_PropertyChanged = (PropertyChangedEventHandler)Delegate.Combine(m_PropertyChanged, value);
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        remove
        {
            m_PropertyChanged = (PropertyChangedEventHandler)Delegate.Remove(m_PropertyChanged, value);
        }
    }

    public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged
    {
        [MethodImpl(MethodImplOptions.Synchronized)]
        add
        {
            m_ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Combine(m_ErrorsChanged, value);
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        remove
        {
            m_ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Remove(m_ErrorsChanged, value);
        }
    }

    public virtual void RaisePropertyChanged(string propertyName)
    {
        m_PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    public void RaiseErrorsChanged(string propertyName)
    {
        m_ErrorsChanged?.Invoke(this, new DataErrorsChangedEventArgs(propertyName));
    }

    /// <summary>
    /// True disposes, false is the finalizer path; this base holds nothing native, so it only
    /// records that it was disposed.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            m_IsDisposed = true;
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}
