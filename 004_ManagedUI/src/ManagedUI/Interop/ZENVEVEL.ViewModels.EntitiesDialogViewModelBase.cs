/*
 * Wraps a native entities manager and its observer in a view model that raises property-changed
 * and errors-changed events. The dialog subclass adds four read-only command properties. Each has
 * a destroyer that clears the field, announces the change and disposes the old command. Destroyers
 * collected through RegisterPropertyDestroyer run once at disposal. Then the observer handle is
 * disposed, and the native model handle after it. Each class level keeps its own disposed flag,
 * and the derived Dispose always hands off to the base.
 */
#pragma warning disable CS1591
namespace ManagedUI.Interop {
using System;
using System.Windows;
using System.Windows.Input;// ICommand

using Microsoft.Win32;

using System.Windows.Markup;
using System.ComponentModel;

using System.Runtime.InteropServices;//for MarshalAs
using System.Runtime.ExceptionServices;//for HandleProcessCorruptedStateExceptions

using CNCSoftware.MVVM;//for our IViewModel


[TypeConverter(typeof(ExpandableObjectConverter))]
public partial class  EntitiesNativeViewModelBase: IViewModelBase, IDisposable
{
    public static string IsInvalidPropertyName;
    public static string ErrorSeverity;
    public static string WarningSeverity;
    public static string InformationSeverity;

    /// <summary>
    /// Field-like event, so the compiler supplies the add and remove accessors;
    /// raise_PropertyChanged reads the backing delegate directly.
    /// </summary>
    public   virtual  event PropertyChangedEventHandler PropertyChanged;
    protected   virtual   void  raise_PropertyChanged(object sender,PropertyChangedEventArgs args)
    {
        // Copying to a local keeps the null check and the call on the same delegate, even if a
        // handler is removed between them.
        PropertyChangedEventHandler handler = PropertyChanged;
        if ( handler != null ) handler.Invoke(sender,args);
    }

    /// <summary>
    /// Always passes this as the sender; the command destroyers below call it to tell bindings a
    /// command became null.
    /// </summary>
    public   virtual   void  RaisePropertyChanged(string propertyName)
    {
        raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }

    public   virtual  event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;
    protected   virtual   void  raise_ErrorsChanged(object sender,DataErrorsChangedEventArgs args)
    {
        EventHandler<DataErrorsChangedEventArgs> handler = ErrorsChanged;
        if ( handler != null ) handler(sender, args);
    }

    public   void  RaiseErrorsChanged(string propertyName)
    {
        raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
    }

    /// <summary>
    /// Disposed after m_spModelObserver in Dispose(bool), so the observer is detached before the
    /// entities manager goes away.
    /// </summary>
    protected readonly EntitiesManagerHandle m_spNativeModel;
    protected unsafe IObservableModelProxy* m_pModelProxy;
    protected bool m_InPropertyDestroyer;//re-entry guard
    private readonly EntitiesObserverHandle m_spModelObserver;
    [Browsable(false)]
    public unsafe IWireframeFilletEntitiesManager*  RawNativeModel
    {
        get
        {
            // The pointer becomes dangling once m_spNativeModel is disposed.
            var result = m_spNativeModel.GetEntitiesManager();
            GC.KeepAlive(this);
            return result;
        }
    }

    private bool m_IsDisposed;
    private Action m_PropertyDestroyer;

    private  void  TakeManagedAction_Initialise()
    {
    }

    /// <summary>
    /// A destroyer is appended only if it is absent from the invocation list, so each one runs once
    /// per teardown.
    /// </summary>
    protected   void  RegisterPropertyDestroyer(Action destroyer)
    {
        // Delegate equality matches the same method on the same instance. With destroyers [A, B],
        // registering A again finds index 0 and adds nothing. Registering C finds -1, so it is
        // appended, giving [A, B, C].
        if ( m_PropertyDestroyer == null || Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), destroyer) == -1 )
        {
            m_PropertyDestroyer += destroyer;
        }
        GC.KeepAlive(this);
    }//RegisterPropertyDestroyer

    /// <summary>
    /// The nested finally blocks guarantee both native handles are released even when property
    /// teardown or the observer throws.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected   virtual   void  Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        // With disposing false nothing is released here; the handles are left to their own
        // finalize step.
        if (disposing)
        {
            try
            {
                // Runs the registered destroyers only the first time, because the base's
                // m_IsDisposed flag guards them.
                TakeManagedAction_PropertyDestroyer();
            }
            finally
            {
                try
                {
                    // The observer goes first, so it is detached before the manager it watches is
                    // released.
                    m_spModelObserver.Dispose();   //Owned non-pointer
                }
                finally
                {
                    m_spNativeModel.Dispose();   //Owned non-pointer
                }
            }
        }
    }

    public   void  Dispose()
    {
        Dispose(true);
        // Finalization is suppressed because Dispose(true) has already released both handles.
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }//Dispose
}//EntitiesNativeViewModelBase
}//ManagedUI.Interop
namespace ZENVEVEL.ViewModels {

using System;
using System.Windows;
using System.Windows.Input;// ICommand

using Microsoft.Win32;

using System.Windows.Markup;
using System.ComponentModel;

using System.Runtime.InteropServices;//for MarshalAs
using System.Runtime.ExceptionServices;//for HandleProcessCorruptedStateExceptions

using CNCSoftware.MVVM;//for our IViewModel


/// <summary>
/// Adds OK, Apply, Cancel and Help commands to the entities base; none of them is assigned in this
/// class.
/// </summary>
public class EntitiesDialogViewModelBase: ManagedUI.Interop.EntitiesNativeViewModelBase
{
    [DisplayName("OKCommand")]
    public   ICommand  OKCommand
    {
        get
        {
            return m_OKCommand;
        }
    }

    /// <summary>
    /// Fields are nulled and bindings notified before disposal, so the UI never binds to a disposed
    /// command.
    /// </summary>
    private void DestroyOKCommandProperty()
    {
        // Set to true here and not cleared by this method, so the flag stays true after any
        // destroyer has run.
        m_InPropertyDestroyer = true;
        ICommand oldValue = m_OKCommand;
        m_OKCommand = null;
        RaisePropertyChanged("OKCommand");
        // The cast yields null both for a field that was already null and for a command that is
        // not IDisposable, so either case skips disposal.
        IDisposable disposable = oldValue as IDisposable;
        if (disposable != null) disposable.Dispose();
        GC.KeepAlive(this);
    }

    private ICommand m_OKCommand;

    [DisplayName("ApplyCommand")]
    public   ICommand  ApplyCommand
    {
        get
        {
            return m_ApplyCommand;
        }
    }

    private void DestroyApplyCommandProperty()
    {
        m_InPropertyDestroyer = true;
        ICommand oldValue = m_ApplyCommand;
        m_ApplyCommand = null;
        RaisePropertyChanged("ApplyCommand");
        IDisposable disposable = oldValue as IDisposable;
        if (disposable != null) disposable.Dispose();
        GC.KeepAlive(this);
    }

    private ICommand m_ApplyCommand;

    [DisplayName("CancelCommand")]
    public   ICommand  CancelCommand
    {
        get
        {
            return m_CancelCommand;
        }
    }

    private void DestroyCancelCommandProperty()
    {
        m_InPropertyDestroyer = true;
        ICommand oldValue = m_CancelCommand;
        m_CancelCommand = null;
        RaisePropertyChanged("CancelCommand");
        IDisposable disposable = oldValue as IDisposable;
        if (disposable != null) disposable.Dispose();
        GC.KeepAlive(this);
    }

    private ICommand m_CancelCommand;

    [DisplayName("HelpCommand")]
    public   ICommand  HelpCommand
    {
        get
        {
            return m_HelpCommand;
        }
    }

    private void DestroyHelpCommandProperty()
    {
        m_InPropertyDestroyer = true;
        ICommand oldValue = m_HelpCommand;
        m_HelpCommand = null;
        RaisePropertyChanged("HelpCommand");
        IDisposable disposable = oldValue as IDisposable;
        if (disposable != null) disposable.Dispose();
        GC.KeepAlive(this);
    }

    private ICommand m_HelpCommand;

    /// <summary>
    /// Separate from the base's private m_IsDisposed; setting this one does not stop the base from
    /// running its destroyers.
    /// </summary>
    private bool m_IsDisposed;
    /// <summary>
    /// Private to this class, so it does not override the base method of the same name; this one
    /// only sets the flag and runs no destroyers.
    /// </summary>
    private  void  TakeManagedAction_PropertyDestroyer()
    {
        if (!m_IsDisposed)
        {
            m_IsDisposed = true;
        }
    }

    private  void  TakeManagedAction_Initialise()
    {
    }

    /// <summary>
    /// Each level keeps its own private m_IsDisposed; the base call in finally always runs.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected   override   void  Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            try
            {
                // A second Dispose finds the flag already set and changes nothing at this level.
                if (!m_IsDisposed)
                {
                    m_IsDisposed = true;
                }//if
            }
            finally
            {
                // In finally, so the base still runs the destroyers and releases the observer and
                // model handles if this level throws.
                base.Dispose(true);
            }
        }
        else
        {
            // The finalizer path forwards to the base, whose Dispose(false) releases nothing.
            base.Dispose(false);
        }
    }
}//EntitiesDialogViewModelBase

#region Observable Model wrapper

#endregion

}//ZENVEVEL.ViewModels
