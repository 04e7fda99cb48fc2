/*
 * Exposes a native fillet chains manager to data binding. The base class holds the manager in a
 * handle, watches its model and raises PropertyChanged with an empty name on each change.
 * ChainsDialogViewModelBase adds read-only dialog commands. WireframeFilletChainsManagerViewModel
 * builds commands, editable values and sub-model observers, and registers a destroyer for each
 * property. Dispose(bool) runs from the most derived class down: the derived class deletes its
 * observers, then the base frees its observer handle and last the manager handle.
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
public partial class  ChainsNativeViewModelBase: IViewModelBase, IDisposable
{
    public static string IsInvalidPropertyName;
    public static string ErrorSeverity;
    public static string WarningSeverity;
    public static string InformationSeverity;

    public   virtual  event PropertyChangedEventHandler PropertyChanged;
    protected   virtual   void  raise_PropertyChanged(object sender,PropertyChangedEventArgs args)
    {
        // Copying the delegate to a local first means a handler removed on another thread, between
        // the null check and the call, cannot cause a NullReferenceException.
        PropertyChangedEventHandler handler = PropertyChanged;
        if ( handler != null ) handler.Invoke(sender,args);
    }

    /// <summary>
    /// Always passes this as sender, so subscribers see the view model as the source whatever code
    /// triggered the change.
    /// </summary>
    public   virtual   void  RaisePropertyChanged(string propertyName)
    {
        raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }

    public   virtual  event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;
    protected   virtual   void  raise_ErrorsChanged(object sender,DataErrorsChangedEventArgs args)
    {
        // Same local-copy guard as raise_PropertyChanged.
        EventHandler<DataErrorsChangedEventArgs> handler = ErrorsChanged;
        if ( handler != null ) handler(sender, args);
    }

    public   void  RaiseErrorsChanged(string propertyName)
    {
        raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
    }

    /// <summary>
    /// Owns the manager wrapper; Dispose(bool) releases it last, after the observer that watches
    /// its model.
    /// </summary>
    protected readonly NativeFilletChainsHandle m_spNativeModel;
    protected unsafe IObservableModelProxy* m_pModelProxy;
    /// <summary>
    /// Each Destroy...Property method in the derived classes sets this to true before it clears its
    /// field and raises PropertyChanged.
    /// </summary>
    protected bool m_InPropertyDestroyer;//re-entry guard
    /// <summary>
    /// Owns the observer built in the constructor from Module1.ObserveModel. It is disposed before
    /// m_spNativeModel, so it is released while the model it watches still exists.
    /// </summary>
    private readonly FilletChainsObserverHandle m_spModelObserver;
    [Browsable(false)]
    public unsafe IWireframeFilletChainsManager*  RawNativeModel
    {
        get
        {
            // KeepAlive holds this view model, and so the handle it owns, reachable until the
            // pointer has been fetched.
            var result = m_spNativeModel.GetNativeModel();
            GC.KeepAlive(this);
            return result;
        }
    }

    private bool m_IsDisposed;
    /// <summary>
    /// Multicast delegate of the destroyers added through RegisterPropertyDestroyer, kept in
    /// registration order; it is null until the first one is added.
    /// </summary>
    private Action m_PropertyDestroyer;

    /// <summary>
    /// Holds the host's manager for the life of the view model, with an observer of the
    /// manager's model that reports its changes here.
    /// </summary>
    protected unsafe ChainsNativeViewModelBase(global::IWireframeFilletChainsManager* manager)
    {
        m_spNativeModel = new global::NativeFilletChainsHandle(manager);
        // The pointer ObserveModel returns goes straight to the observer handle, which owns it.
        // Each model change then calls RaisePropertyChanged(string.Empty), and the empty name
        // tells binding clients that every property may have changed.
        m_spModelObserver = new global::FilletChainsObserverHandle(Module1.ObserveModel(&manager->Model, () => RaisePropertyChanged(string.Empty)));
    }

    private  void  TakeManagedAction_Initialise()
    {
    }

    protected   void  RegisterPropertyDestroyer(Action destroyer)
    {
        // Adds the destroyer only if it is not already in the invocation list. Delegates compare
        // equal by target and method, so registering DestroyRadiusProperty twice on the same
        // instance leaves one entry. While the delegate is null the check short-circuits, and +=
        // on null yields the single delegate.
        if ( m_PropertyDestroyer == null || Array.LastIndexOf(m_PropertyDestroyer.GetInvocationList(), destroyer) == -1 )
        {
            m_PropertyDestroyer += destroyer;
        }
        GC.KeepAlive(this);
    }//RegisterPropertyDestroyer

    [HandleProcessCorruptedStateExceptions]
    protected   virtual   void  Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        // Only an explicit Dispose frees the handles. With disposing false nothing is done here,
        // since those handles are managed objects that may already have been finalized.
        if (disposing)
        {
            try
            {
                // The nested try/finally blocks mean the observer handle and then the model handle
                // are still disposed if TakeManagedAction_PropertyDestroyer or the observer's
                // Dispose throws.
                TakeManagedAction_PropertyDestroyer();
            }
            finally
            {
                try
                {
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
        // Keeps the runtime from finalizing an object whose handles are already released.
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }//Dispose
}//ChainsNativeViewModelBase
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
/// Adds read-only OK, Apply, Cancel and Help command properties to the chains base. Each has a
/// Destroy...Property method, and the class keeps its own disposed flag.
/// </summary>
public class ChainsDialogViewModelBase: ManagedUI.Interop.ChainsNativeViewModelBase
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
    /// The field is nulled and PropertyChanged raised before the old command is disposed, so
    /// bindings let go of it before it is destroyed. A command that is not IDisposable is simply
    /// dropped.
    /// </summary>
    private void DestroyOKCommandProperty()
    {
        m_InPropertyDestroyer = true;
        ICommand oldValue = m_OKCommand;
        m_OKCommand = null;
        RaisePropertyChanged("OKCommand");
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

    protected unsafe ChainsDialogViewModelBase(global::IWireframeFilletChainsManager* manager)
        : base(manager)
    {
    }

    /// <summary>
    /// Private to this class, so it is distinct from the base's field of the same name;
    /// TakeManagedAction_PropertyDestroyer and Dispose each only set it to true.
    /// </summary>
    private bool m_IsDisposed;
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

    [HandleProcessCorruptedStateExceptions]
    protected   override   void  Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        // The finally makes the base release its observer and model handles even if the flag
        // update throws; with disposing false the call is passed on unchanged.
        if (disposing)
        {
            try
            {
                if (!m_IsDisposed)
                {
                    m_IsDisposed = true;
                }//if
            }
            finally
            {
                base.Dispose(true);
            }
        }
        else
        {
            base.Dispose(false);
        }
    }
}//ChainsDialogViewModelBase

#region Observable Model wrapper

public partial class WireframeFilletChainsManagerViewModel:
    ChainsDialogViewModelBase
{
    /// <summary>
    /// The dialog's values are the manager's own: each editable view model reads and sets one,
    /// and its destroyer, run by the base at release, disposes it.
    /// </summary>
    public unsafe WireframeFilletChainsManagerViewModel(IWireframeFilletChainsManager* manager)
        : base(manager)
    {
        // The command parameter is a FilletStyle name or number as a string; OnEnumStyleCommand
        // parses it and assigns Style.
        m_EnumStyleCommand = new CNCSoftware.MVVM.Commands.DelegateCommand<string>(OnEnumStyleCommand);
        // The lambda reads RawNativeModel at execution time and ignores its parameter, so each
        // execution calls ReselectAllChains on the manager held by the base handle.
        m_ReselectAllChainsCommand = new CNCSoftware.MVVM.Commands.DelegateCommand<object>(parameter => RawNativeModel->ReselectAllChains());
        m_EnumDirectionCommand = new CNCSoftware.MVVM.Commands.DelegateCommand<string>(OnEnumDirectionCommand);
        // Built from the manager's getter results. After construction these fields change only
        // through their destroyers, which null and dispose them.
        m_ClearanceDistance = new ManagedUI.Interop.EditableDoubleViewModel(manager->GetClearanceDistance());
        m_Radius = new ManagedUI.Interop.EditableDoubleViewModel(manager->GetRadius());
        m_TrimEntities = new ManagedUI.Interop.EditableBoolViewModel(manager->GetTrimEntities());
        // Style and Direction are sub-models with their own Model, so each needs its own observer,
        // and a change raises PropertyChanged for just that property name. Both raw pointers are
        // freed in Dispose(bool).
        m_pStyleObserver = Module1.ObserveModel(&manager->GetStyle()->Model, () => RaisePropertyChanged("Style"));
        m_pDirectionObserver = Module1.ObserveModel(&manager->GetDirection()->Model, () => RaisePropertyChanged("Direction"));
        // Registered after every field is assigned. The multicast delegate keeps this order, so
        // invoking it runs the command destroyers before the value destroyers.
        RegisterPropertyDestroyer(DestroyEnumStyleCommandProperty);
        RegisterPropertyDestroyer(DestroyReselectAllChainsCommandProperty);
        RegisterPropertyDestroyer(DestroyEnumDirectionCommandProperty);
        RegisterPropertyDestroyer(DestroyClearanceDistanceProperty);
        RegisterPropertyDestroyer(DestroyRadiusProperty);
        RegisterPropertyDestroyer(DestroyTrimEntitiesProperty);
    }

    /// <summary>
    /// Owned raw pointer from Module1.ObserveModel; Dispose(bool) passes it to
    /// Module1.DeleteObserver and then nulls it.
    /// </summary>
    private unsafe NativeLayouts.ManagedObserver* m_pStyleObserver;

    private unsafe NativeLayouts.ManagedObserver* m_pDirectionObserver;

    [DisplayName("EnumStyleCommand")]
    public   ICommand  EnumStyleCommand
    {
        get
        {
            return m_EnumStyleCommand;
        }
    }

    private void DestroyEnumStyleCommandProperty()
    {
        m_InPropertyDestroyer = true;
        ICommand oldValue = m_EnumStyleCommand;
        m_EnumStyleCommand = null;
        RaisePropertyChanged("EnumStyleCommand");
        IDisposable disposable = oldValue as IDisposable;
        if (disposable != null) disposable.Dispose();
        GC.KeepAlive(this);
    }

    private ICommand m_EnumStyleCommand;

    [DisplayName("ReselectAllChainsCommand")]
    public   ICommand  ReselectAllChainsCommand
    {
        get
        {
            return m_ReselectAllChainsCommand;
        }
    }

    private void DestroyReselectAllChainsCommandProperty()
    {
        m_InPropertyDestroyer = true;
        ICommand oldValue = m_ReselectAllChainsCommand;
        m_ReselectAllChainsCommand = null;
        RaisePropertyChanged("ReselectAllChainsCommand");
        IDisposable disposable = oldValue as IDisposable;
        if (disposable != null) disposable.Dispose();
        GC.KeepAlive(this);
    }

    private ICommand m_ReselectAllChainsCommand;

    [DisplayName("EnumDirectionCommand")]
    public   ICommand  EnumDirectionCommand
    {
        get
        {
            return m_EnumDirectionCommand;
        }
    }

    private void DestroyEnumDirectionCommandProperty()
    {
        m_InPropertyDestroyer = true;
        ICommand oldValue = m_EnumDirectionCommand;
        m_EnumDirectionCommand = null;
        RaisePropertyChanged("EnumDirectionCommand");
        IDisposable disposable = oldValue as IDisposable;
        if (disposable != null) disposable.Dispose();
        GC.KeepAlive(this);
    }

    private ICommand m_EnumDirectionCommand;

    /// <summary>
    /// A second call finds the field already null, so nothing is disposed twice, though
    /// PropertyChanged is raised again.
    /// </summary>
    private void DestroyClearanceDistanceProperty()
    {
        m_InPropertyDestroyer = true;
        ManagedUI.Interop.EditableDoubleViewModel oldValue = m_ClearanceDistance;
        m_ClearanceDistance = null;
        RaisePropertyChanged("ClearanceDistance");
        if (oldValue != null) ((IDisposable)oldValue).Dispose();
        GC.KeepAlive(this);
    }

    private ManagedUI.Interop.EditableDoubleViewModel m_ClearanceDistance;

    public ManagedUI.Interop.EditableDoubleViewModel ClearanceDistance
    {
        get
        {
            return m_ClearanceDistance;
        }
    }

    private void DestroyRadiusProperty()
    {
        m_InPropertyDestroyer = true;
        ManagedUI.Interop.EditableDoubleViewModel oldValue = m_Radius;
        m_Radius = null;
        RaisePropertyChanged("Radius");
        if (oldValue != null) ((IDisposable)oldValue).Dispose();
        GC.KeepAlive(this);
    }

    private ManagedUI.Interop.EditableDoubleViewModel m_Radius;

    public ManagedUI.Interop.EditableDoubleViewModel Radius
    {
        get
        {
            return m_Radius;
        }
    }

    private void DestroyTrimEntitiesProperty()
    {
        m_InPropertyDestroyer = true;
        ManagedUI.Interop.EditableBoolViewModel oldValue = m_TrimEntities;
        m_TrimEntities = null;
        RaisePropertyChanged("TrimEntities");
        if (oldValue != null) ((IDisposable)oldValue).Dispose();
        GC.KeepAlive(this);
    }

    private ManagedUI.Interop.EditableBoolViewModel m_TrimEntities;

    public ManagedUI.Interop.EditableBoolViewModel TrimEntities
    {
        get
        {
            return m_TrimEntities;
        }
    }

    private bool m_IsDisposed;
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
    /// Enum.Parse is case-sensitive and takes a name or a number: "Circle" and "2" both give
    /// FilletStyle.Circle, "7" parses without error to an undefined value, an unknown name throws
    /// ArgumentException and null throws ArgumentNullException.
    /// </summary>
    private void OnEnumStyleCommand(string value)
    {
        Style = (FilletStyle)Enum.Parse(typeof(FilletStyle), value);
        GC.KeepAlive(this);
    }

    private void OnEnumDirectionCommand(string value)
    {
        Direction = (FilletDirection)Enum.Parse(typeof(FilletDirection), value);
        GC.KeepAlive(this);
    }

        /// <summary>
        /// Values run from 0 to 3 in the order the names appear; OnEnumStyleCommand accepts either
        /// the name or the number.
        /// </summary>
        public enum FilletStyle
        {
            Normal = 0,
            Inverse = 1,
            Circle = 2,
            Clearance = 3
        };//FilletStyle

        public enum FilletDirection
        {
            AllCorners = 0,
            PositiveSweeps = 1,
            NegativeSweeps = 2
        };//FilletDirection

    [HandleProcessCorruptedStateExceptions]
    protected   override unsafe  void  Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        // Both sub-model observers are deleted and their pointers nulled first, while the manager
        // whose Style and Direction they watch is still held by the base handle. The finally then
        // hands over to the base even if a deletion throws.
        if (disposing)
        {
            try
            {
                Module1.DeleteObserver(m_pStyleObserver);
                m_pStyleObserver = null;
                Module1.DeleteObserver(m_pDirectionObserver);
                m_pDirectionObserver = null;
                if (!m_IsDisposed)
                {
                    m_IsDisposed = true;
                }//if
            }
            finally
            {
                base.Dispose(true);
            }
        }
        else
        {
            base.Dispose(false);
        }
    }
}//WireframeFilletChainsManagerViewModel
#endregion

}//ZENVEVEL.ViewModels
