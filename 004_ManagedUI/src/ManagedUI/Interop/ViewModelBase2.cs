/*
 * Base view model that raises property and error change notifications through its own synchronized
 * event accessors. It holds handles to a native cylinder manager and a model observer, and exposes
 * the raw manager pointer for interop. Derived view models register destroyer delegates and set
 * m_InPropertyDestroyer while tearing down properties. Disposal releases managed members, then the
 * observer, then the native model, each in a nested finally, so a throw in one step still lets the
 * later ones run.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace ManagedUI.Interop;

[TypeConverter(typeof(ExpandableObjectConverter))]
public partial class ViewModelBase2 : IViewModelBase, IDisposable
{
    public static string IsInvalidPropertyName;

    public static string ErrorSeverity;

    public static string WarningSeverity;

    public static string InformationSeverity;

    private PropertyChangedEventHandler m_PropertyChanged;

    private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChanged;

    protected readonly CylinderManagerHandle m_spNativeModel;

    protected unsafe IObservableModelProxy* m_pModelProxy;

    /// <summary>
    /// Derived destroyer methods set this to true before they clear a property and raise its
    /// change.
    /// </summary>
    protected bool m_InPropertyDestroyer;

    private readonly ModelObserverHandle2 m_spModelObserver;

    private bool m_IsDisposed;

    private Action m_PropertyDestroyer;

    public virtual event PropertyChangedEventHandler PropertyChanged
    {
        // Synchronized locks on this instance, so concurrent add and remove calls cannot lose a
        // handler during Combine.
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
        // The field is read once into a local, so a handler removed on another thread after the
        // null check cannot cause a null invocation.
        PropertyChangedEventHandler propertyChangedEventHandler = m_PropertyChanged;
        if (propertyChangedEventHandler != null)
        {
            propertyChangedEventHandler(sender, args);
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
    protected virtual void raise_ErrorsChanged(object sender, DataErrorsChangedEventArgs args)
    {
        EventHandler<DataErrorsChangedEventArgs> eventHandler = m_ErrorsChanged;
        if (eventHandler != null)
        {
            eventHandler(sender, args);
        }
    }

    public void RaiseErrorsChanged(string propertyName)
    {
        raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
    }

    [Browsable(false)]
    public unsafe IPrimitiveCylinderManager* RawNativeModel
    {
        get
        {
            // The pointer comes through the handle's GetModel; KeepAlive holds this view model,
            // and so its handle field, until the pointer has been read.
            IPrimitiveCylinderManager* result = m_spNativeModel.GetModel();
            GC.KeepAlive(this);
            return result;
        }
    }

    protected void RegisterPropertyDestroyer(Action destroyer)
    {
        // Adds the destroyer only if an equal delegate (same target and method) is not already in
        // the invocation list, so registering the same destroyer twice leaves one entry.
        if (m_PropertyDestroyer == null || Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), destroyer) == -1)
        {
            m_PropertyDestroyer = (Action)Delegate.Combine(m_PropertyDestroyer, destroyer);
        }
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        // With disposing false, nothing is released at this level.
        if (disposing)
        {
            try
            {
                ReleaseManagedMembers();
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
        Dispose(disposing: true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}
