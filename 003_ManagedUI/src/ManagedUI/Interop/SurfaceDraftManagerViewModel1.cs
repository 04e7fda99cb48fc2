/*
 * Exposes a host-owned geometry type value to data binding. The base class holds the native
 * pointer in a handle, listens on the host model and raises PropertyChanged with an empty name on
 * each change. On Dispose it clears commands before releasing the observer and the handle. The
 * editor base adds an Enter key command and state flags. The concrete editor maps Value onto the
 * host value and offers a command that turns a string into the enum and writes it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using CNCSoftware.MVVM.Commands;

namespace ManagedUI.Interop;

[TypeConverterAttribute(typeof(ExpandableObjectConverter))]
public partial class NativeGeometryModelViewModel : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable
{
    /// <summary>
    /// Delegate behind PropertyChanged; only the synchronized event accessors change it.
    /// </summary>
    private PropertyChangedEventHandler m_PropertyChangedHandler;
    private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChangedHandler;

    /// <summary>
    /// Holds the host pointer; CleanUp resets it, and Dispose releases it after the observer.
    /// </summary>
    protected readonly DraftGeometryTypeHandle m_spNativeModel;
    private readonly DraftGeometryTypeObserverHandle m_spModelObserverImpl;
    private bool m_IsDisposed;
    /// <summary>
    /// Combined setters registered by command properties; CleanUp calls them once with null and
    /// then drops them.
    /// </summary>
    private Action<ICommand> m_CommandDestroyer;
    private readonly List<Delegate> m_PropertyDestroyers;
    protected bool m_InPropertyDestroyer;

    /// <summary>
    /// Holds the host's geometry type value, with an observer of its model that reports its
    /// changes here.
    /// </summary>
    protected unsafe NativeGeometryModelViewModel(ISurfaceDraftManager.IEditableGeometryType* value)
    {
        m_PropertyDestroyers = new List<Delegate>();
        m_spNativeModel = new DraftGeometryTypeHandle(value);
        // An empty name tells bound views that all properties may have changed, so any change the
        // host reports on the model refreshes every binding, Value included.
        m_spModelObserverImpl = new DraftGeometryTypeObserverHandle((OpaqueBlock047*)Module1.ObserveModel(&value->Value.Model, () => RaisePropertyChanged(string.Empty)));
    }

    private void CleanUp()
    {
        // Taken into a local and then set to null, so a second CleanUp skips it.
        var commandDestroyer = m_CommandDestroyer;
        if (commandDestroyer is not null)
        {
            // With null, each registered setter empties its command field, notifies listeners of
            // that property, and disposes the previous command when it implements IDisposable.
            commandDestroyer(null);
            m_CommandDestroyer = null;
        }
        foreach (var destroyer in m_PropertyDestroyers)
        {
            // Each entry is invoked late-bound with a single null argument, so it must take
            // exactly one parameter.
            destroyer.DynamicInvoke(new object[] { null });
        }
        m_spNativeModel.reset();
        if (!m_IsDisposed)
        {
            m_IsDisposed = true;
        }
    }

    public virtual event PropertyChangedEventHandler PropertyChanged
    {
        // Locks this instance, so simultaneous add and remove calls cannot overwrite each other's
        // result.
        [MethodImpl(MethodImplOptions.Synchronized)]
        add
        {
            m_PropertyChangedHandler = (PropertyChangedEventHandler)Delegate.Combine(m_PropertyChangedHandler, value);
            GC.KeepAlive(this);
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        remove
        {
            m_PropertyChangedHandler = (PropertyChangedEventHandler)Delegate.Remove(m_PropertyChangedHandler, value);
            GC.KeepAlive(this);
        }
    }

    [SpecialNameAttribute]
    protected virtual void raise_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs args)
    {
        // The local copy guards against another thread removing the last handler between the null
        // test and the invocation.
        var handler = m_PropertyChangedHandler;
        if (handler is not null)
        {
            handler(sender, args);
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

    public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged
    {
        [MethodImpl(MethodImplOptions.Synchronized)]
        add
        {
            m_ErrorsChangedHandler = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Combine(m_ErrorsChangedHandler, value);
            GC.KeepAlive(this);
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        remove
        {
            m_ErrorsChangedHandler = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Remove(m_ErrorsChangedHandler, value);
            GC.KeepAlive(this);
        }
    }

    [SpecialNameAttribute]
    protected virtual void raise_ErrorsChanged(object sender, DataErrorsChangedEventArgs args)
    {
        var handler = m_ErrorsChangedHandler;
        if (handler is not null)
        {
            handler(sender, args);
        }
    }

    public void RaiseErrorsChanged(string propertyName)
    {
        raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
    }

    public unsafe ISurfaceDraftManager.IEditableGeometryType* RawNativeModel
    {
        get
        {
            // KeepAlive holds this instance reachable until the pointer has been read from its
            // handle.
            var returnValue = m_spNativeModel.GetNativeModel();
            GC.KeepAlive(this);
            return returnValue;
        }
    }

    protected void RegisterCommandDestroyer(Action<ICommand> setter)
    {
        // Combine keeps earlier setters, so clean-up reaches every command property that has
        // received a non-null command, in the order they registered.
        m_CommandDestroyer = (Action<ICommand>)Delegate.Combine(m_CommandDestroyer, setter);
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            // Even if CleanUp throws, the finally blocks still release the observer and then the
            // model handle; when disposing is false the method releases nothing.
            try
            {
                CleanUp();
            }
            finally
            {
                try
                {
                    this.m_spModelObserverImpl.Dispose();
                }
                finally
                {
                    this.m_spNativeModel.Dispose();
                }
            }
        }
    }

    public void Dispose()
    {
        Dispose(true);
        // Dispose(true) has already released both handles, so finalization of this instance is
        // skipped.
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }

    public virtual System.Collections.IEnumerable GetErrors(string propertyName)
    {
        // No errors are recorded on this view model: HasErrors is always false.
        return System.Array.Empty<object>();
    }
}

public abstract class GeometryTypeEditorBase : NativeGeometryModelViewModel, IDisposable
{
    private ICommand m_EnterKeyCommand;
    private ZENVEVEL.Interop.SurfaceDraftManagerViewModel.GeometryType m_Value;

    protected unsafe GeometryTypeEditorBase(ISurfaceDraftManager.IEditableGeometryType* value)
        : base(value)
    {
    }

    [DisplayNameAttribute("EnterKey")]
    public ICommand EnterKeyCommand
    {
        get
        {
            return m_EnterKeyCommand;
        }

        private set
        {
            // Registration happens on every non-null assignment. After two assignments there are
            // two setters: at clean-up the first empties the field and disposes the command, and
            // the second sees null equal to null and leaves. A null assignment registers nothing.
            if (value is not null)
            {
                RegisterCommandDestroyer(command => EnterKeyCommand = command);
            }
            var oldValue = m_EnterKeyCommand;
            if (oldValue != value)
            {
                var disposable = oldValue as IDisposable;
                // Listeners learn of the new command before the old one is disposed, so bindings
                // move off it before it goes away.
                m_EnterKeyCommand = value;
                RaisePropertyChanged("EnterKeyCommand");
                if (disposable is not null)
                {
                    disposable.Dispose();
                }
            }
            GC.KeepAlive(this);
        }
    }

    public virtual ZENVEVEL.Interop.SurfaceDraftManagerViewModel.GeometryType Value
    {
        get
        {
            return m_Value;
        }

        set
        {
            m_Value = value;
        }
    }

    /// <summary>
    /// An auto-property like the other flags below: assigning it raises no PropertyChanged and
    /// leaves the host untouched.
    /// </summary>
    public bool IsEnabled
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get;

        [param: MarshalAs(UnmanagedType.U1)]
        set;
    }

    public bool IsHardLocked
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get;

        [param: MarshalAs(UnmanagedType.U1)]
        set;
    }

    public bool IsSoftLocked
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get;

        [param: MarshalAs(UnmanagedType.U1)]
        set;
    }

    public bool HasSyntaxError
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get;

        [param: MarshalAs(UnmanagedType.U1)]
        set;
    }

    public bool HasValue
    {
        [return: MarshalAs(UnmanagedType.U1)]
        get;

        [param: MarshalAs(UnmanagedType.U1)]
        set;
    }

    [HandleProcessCorruptedStateExceptions]
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        // The flag is forwarded as given; only true leads the base to release anything.
        if (disposing)
        {
            base.Dispose(true);
        }
        else
        {
            base.Dispose(false);
        }
    }
}

public class GeometryTypeEditor : GeometryTypeEditorBase
{
    private ICommand m_AssignValueCommand;

    protected unsafe GeometryTypeEditor(ISurfaceDraftManager.IEditableGeometryType* value)
        : base(value)
    {
        // Assigned through the setter so that CleanUp later clears and disposes the command.
        AssignValueCommand = new DelegateCommand<string>(OnAssignValueCommand);
    }

    [DisplayNameAttribute("AssignValue")]
    public ICommand AssignValueCommand
    {
        get
        {
            return m_AssignValueCommand;
        }

        private set
        {
            if (value is not null)
            {
                RegisterCommandDestroyer(command => AssignValueCommand = command);
            }
            var oldValue = m_AssignValueCommand;
            if (oldValue != value)
            {
                var disposable = oldValue as IDisposable;
                m_AssignValueCommand = value;
                RaisePropertyChanged("AssignValueCommand");
                if (disposable is not null)
                {
                    disposable.Dispose();
                }
            }
            GC.KeepAlive(this);
        }
    }

    /// <summary>
    /// Read and set on the host's value, so the base Value accessors and its field are not used
    /// through this type.
    /// </summary>
    public override unsafe ZENVEVEL.Interop.SurfaceDraftManagerViewModel.GeometryType Value
    {
        get
        {
            // Whatever integer the host holds is cast to the enum, defined member or not.
            return (ZENVEVEL.Interop.SurfaceDraftManagerViewModel.GeometryType)RawNativeModel->Value.GetValue();
        }

        set
        {
            // No notification here; bindings update through the model observer from the base
            // constructor once the host reports the change.
            RawNativeModel->Value.SetValue((int)value);
        }
    }

    private void OnAssignValueCommand(string value)
    {
        // The enum type comes from one of its members. Parsing is case-sensitive and takes a name
        // or a number: "Surface" gives GeometryType.Surface, "3" gives the value 3 even with no
        // such member, and an unknown name throws ArgumentException and leaves Value unchanged.
        Value = (ZENVEVEL.Interop.SurfaceDraftManagerViewModel.GeometryType)Enum.Parse(ZENVEVEL.Interop.SurfaceDraftManagerViewModel.GeometryType.Surface.GetType(), value);
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            base.Dispose(true);
        }
        else
        {
            base.Dispose(false);
        }
    }
}
