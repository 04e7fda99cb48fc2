using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

/// <summary>
/// Base of the ViewModels built on it: the host's spline simplify manager they read and set, change
/// notification for their properties and their validation errors, and the dispose pattern they
/// override, which runs the property destroyers they register.
/// </summary>
[TypeConverter(typeof(ExpandableObjectConverter))]
public class ManagerViewModelBase : ManagedUI.Interop.IViewModelBase, IDisposable
{
    private PropertyChangedEventHandler m_PropertyChanged;

    private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChanged;

    /// <summary>
    /// Set by the derived classes' property destroyers while they clear a property.
    /// </summary>
    protected bool m_InPropertyDestroyer;

    private bool m_IsDisposed;

    protected readonly NativeSimplifyHandle m_spNativeModel;

    private readonly NativeSimplifyObserver m_spModelObserverImpl;

    private Action m_PropertyDestroyer;

    /// <summary>
    /// Holds the host's manager for the life of the view model, with an observer of the manager's
    /// model that reports its changes here.
    /// </summary>
    protected unsafe ManagerViewModelBase(IWireframeSplineSimplifyManager* manager)
    {
        m_spNativeModel = new NativeSimplifyHandle(manager);
        m_spModelObserverImpl = new NativeSimplifyObserver((ManagedUI.Interop.NativeSimplifyObserverCallbacks*)Module1.ObserveModel(&manager->Model, () => RaisePropertyChanged(string.Empty)));
    }

    public unsafe IWireframeSplineSimplifyManager* RawNativeModel
    {
        get
        {
            IWireframeSplineSimplifyManager* result = m_spNativeModel.GetNativeSimplify();
            GC.KeepAlive(this);
            return result;
        }
    }

    /// <summary>
    /// A derived class's destroyer of one of its properties, run once at release.
    /// </summary>
    protected void RegisterPropertyDestroyer(Action destroyer)
    {
        m_PropertyDestroyer += destroyer;
    }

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
    /// True disposes, false is the finalizer path. Disposing runs the property destroyers once,
    /// then releases the observer before the manager's handle.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing && !m_IsDisposed)
        {
            m_IsDisposed = true;
            try
            {
                m_PropertyDestroyer?.Invoke();
            }
            finally
            {
                try
                {
                    m_spModelObserverImpl.Dispose();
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
    }
}
