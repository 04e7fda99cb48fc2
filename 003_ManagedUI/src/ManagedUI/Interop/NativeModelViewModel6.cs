/*
 * Provides a base view model over a native IWireframeLineNormalGridManager, and the dialog view
 * model built on it. NativeModelViewModel6 keeps the manager pointer in a handle and observes the
 * manager's model, raising PropertyChanged on each change. It also collects destroyers: setters
 * that each property registers so that disposal can set it back to null.
 * WireframeLineNormalGridManagerViewModel wraps each manager value in an editable view model and
 * each manager action in a command. Disposal runs from the most derived class down: each dtor,
 * then the destroyers, then release of the observer and the manager handle.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Windows;
using System.Windows.Input;
using MCCoreBase.ViewModels.Entity;
using EditableBoolViewModel = ManagedUI.Interop.EditableBoolViewModel;
using EditableDoubleViewModel = ManagedUI.Interop.EditableDoubleViewModel;
using EntityReferenceViewModelCollection = MCCoreBase.ViewModels.Entity.EntityReferenceViewModelCollection;

namespace ManagedUI.Interop
{
[System.ComponentModel.TypeConverter (typeof(System.ComponentModel.ExpandableObjectConverter))]
public partial class NativeModelViewModel6 : System.ComponentModel.INotifyPropertyChanged, System.ComponentModel.INotifyDataErrorInfo, System.IDisposable
{
  /// <summary>Releases resources held by this object</summary>
  /// <param name="disposing">Whether managed resources are to be released</param>
  [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
  protected virtual void Dispose ([global::System.Runtime.InteropServices.MarshalAsAttribute (global::System.Runtime.InteropServices.UnmanagedType.U1)]bool disposing)
  {
    if (disposing)
    {
      try
       {
        // dtor clears properties and commands while the manager handle is still live; the finally
        // then releases the observer and the handle even if dtor throws.
        dtor ();
        return;
      }
      finally
       {
        // The nested try/finally releases the manager handle even if disposing the observer
        // throws; the observer goes first, ahead of the handle it watches.
        try {
          m_spModelObserverImpl.Dispose ();
        }
        finally {
          m_spNativeModel.Dispose ();
        }
      }
    }
    return;
  }

  /// <summary>Releases all resources held by this object</summary>
  public void Dispose ()
  {
    Dispose (true);
    // Called after full disposal, this tells the GC not to finalize the object.
    GC.SuppressFinalize (this);
    GC.KeepAlive (this);
  }

  private bool m_IsDisposed;
  protected readonly global::WireframeGridManagerHandle m_spNativeModel;
  private readonly global::NativeReferenceHandle m_spModelObserverImpl;
  /// <summary>
  /// A multicast delegate of every command setter passed to RegisterCommandDestroyer; dtor invokes
  /// it once with null.
  /// </summary>
  private Action<ICommand> m_CommandDestroyer;
  /// <summary>
  /// Destroyers for non-command properties, held as Delegate because their parameter types differ;
  /// dtor calls them through DynamicInvoke.
  /// </summary>
  private readonly List<Delegate> m_PropertyDestroyers;

  /// <summary>
  /// Holds the host's manager for the life of the view model, with an observer of the manager's
  /// model that reports its changes here.
  /// </summary>
  protected unsafe NativeModelViewModel6 (global::IWireframeLineNormalGridManager* manager)
  {
    // The list must exist before a derived constructor assigns any property, because each setter
    // adds its destroyer here; base constructors run first, so it does.
    m_PropertyDestroyers = new List<Delegate> ();
    m_spNativeModel = new global::WireframeGridManagerHandle (manager);
    // The callback raises PropertyChanged with an empty property name, which
    // INotifyPropertyChanged listeners take to mean that every property changed, so one model
    // change refreshes all bindings.
    m_spModelObserverImpl = new global::NativeReferenceHandle ((OpaqueBlock133*)Module1.ObserveModel(&manager->Model, () => RaisePropertyChanged (string.Empty)));
  }

  private void dtor()
  {
    // Invoking the combined delegate calls each registered command setter with null in
    // registration order; each setter raises PropertyChanged and disposes the command it held. The
    // field is then cleared, so a second dtor has no commands left to invoke.
    if (m_CommandDestroyer != null)
    {
      m_CommandDestroyer(null);
      m_CommandDestroyer = null;
    }
    // Each property setter receives null as its single argument. A setter that runs twice does no
    // harm: on the second call the field is already null and equals the value, so nothing is
    // raised or disposed.
    foreach (var destroy in m_PropertyDestroyers)
      destroy.DynamicInvoke(new object[] { null });
    // Runs after the destroyers, so every child has been cleared before the manager reference is
    // reset.
    m_spNativeModel.reset();
    if (!m_IsDisposed)
      m_IsDisposed = true;
  }

  private void my_preprocessing()
  {
  }
  #region System.ComponentModel.INotifyPropertyChanged Members
  private System.ComponentModel.PropertyChangedEventHandler m_PropertyChanged;

  public virtual event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
  {
    // Synchronized locks the instance for each add and remove, so two threads subscribing at once
    // cannot overwrite each other's Delegate.Combine result.
    [MethodImpl (MethodImplOptions.Synchronized)]
    add
    {
      m_PropertyChanged = (System.ComponentModel.PropertyChangedEventHandler)System.Delegate.Combine (m_PropertyChanged, value);
      GC.KeepAlive (this);
    }

    [MethodImpl (MethodImplOptions.Synchronized)]
    remove
    {
      m_PropertyChanged = (System.ComponentModel.PropertyChangedEventHandler)System.Delegate.Remove (m_PropertyChanged, value);
      GC.KeepAlive (this);
    }
  }


  [SpecialName]
  protected virtual void raise_PropertyChanged (object sender,System.ComponentModel.PropertyChangedEventArgs e)
  {
    // The local copy keeps a concurrent remove from nulling the handler between the check and the
    // call.
    System.ComponentModel.PropertyChangedEventHandler handler = m_PropertyChanged;
    if (handler != null)
      handler.Invoke (sender, e);
  }

  public virtual void RaisePropertyChanged (string propertyName)
  {
    raise_PropertyChanged (this, new System.ComponentModel.PropertyChangedEventArgs (propertyName));
  }

  #endregion

  #region System.ComponentModel.INotifyDataErrorInfo Members
  private System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs> m_ErrorsChanged;

  public virtual event System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs> ErrorsChanged
  {
    [MethodImpl (MethodImplOptions.Synchronized)]
    add
    {
      m_ErrorsChanged = (System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs>)System.Delegate.Combine (m_ErrorsChanged, value);
      GC.KeepAlive (this);
    }

    [MethodImpl (MethodImplOptions.Synchronized)]
    remove
    {
      m_ErrorsChanged = (System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs>)System.Delegate.Remove (m_ErrorsChanged, value);
      GC.KeepAlive (this);
    }
  }


  [SpecialName]
  protected virtual void raise_ErrorsChanged (object sender,System.ComponentModel.DataErrorsChangedEventArgs e)
  {
    System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs> handler = m_ErrorsChanged;
    if (handler != null)
      handler.Invoke (sender, e);
  }

  public void RaiseErrorsChanged (string propertyName)
  {
    raise_ErrorsChanged (this, new System.ComponentModel.DataErrorsChangedEventArgs (propertyName));
  }

  #endregion

  /// <summary>
  /// The pointer is read from the handle on every call; KeepAlive holds this object reachable until
  /// that read is done.
  /// </summary>
  public unsafe global::IWireframeLineNormalGridManager* RawNativeModel
  {
    get
    {
      var result = m_spNativeModel.GetManager();
      GC.KeepAlive (this);
      return result;
    }
  }

  /// <summary>
  /// The four typed Register methods differ only in the setter's parameter type; all add to the
  /// same list.
  /// </summary>
  protected void RegisterBoolDestroyer(Action<EditableBoolViewModel> setter)
  {
    m_PropertyDestroyers.Add (setter);
    GC.KeepAlive (this);
  }

  protected void RegisterDoubleDestroyer(Action<EditableDoubleViewModel> setter)
  {
    m_PropertyDestroyers.Add (setter);
    GC.KeepAlive (this);
  }

  protected void RegisterEntityDestroyer(Action<EntityReferenceViewModelCollection> setter)
  {
    m_PropertyDestroyers.Add (setter);
    GC.KeepAlive (this);
  }

  protected void RegisterOffsetDirectionDestroyer(Action<ZENVEVEL.Interop.WireframeLineNormalGridManagerViewModel.EditableOffsetDirectionViewModel> setter)
  {
    m_PropertyDestroyers.Add (setter);
    GC.KeepAlive (this);
  }

  /// <summary>
  /// Delegate.Combine with a null first argument returns the setter, so the first registration
  /// becomes the whole delegate and later ones are appended after it.
  /// </summary>
  protected void RegisterCommandDestroyer(Action<ICommand> setter)
  {
    m_CommandDestroyer = (Action<ICommand>)System.Delegate.Combine (m_CommandDestroyer, setter);
    GC.KeepAlive (this);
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

namespace ZENVEVEL.Interop
{

/// <summary>
/// A dialog view model over one manager: five editable values, an entity reference collection and
/// six commands, all cleared through the destroyers its base holds.
/// </summary>
public class WireframeLineNormalGridManagerViewModel : global::ZENVEVEL.Interop.DialogViewModel15
{

  /// <summary>Releases resources held by this object</summary>
  /// <param name="disposing">Whether managed resources are to be released</param>
  [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
  protected override void Dispose ([global::System.Runtime.InteropServices.MarshalAsAttribute (global::System.Runtime.InteropServices.UnmanagedType.U1)]bool disposing)
  {
    if (disposing)
    {
      try
       {
        dtor ();
        return;
      }
      finally
       {
        base.Dispose (true);
      }
    }
    // As in the other layers, the false path calls the base from a finally block.
    try {
    }
    finally {
      base.Dispose (false);
    }
    return;
  }

  private bool m_IsDisposed;
  private EditableBoolViewModel m_ContactPoint;
  private EditableBoolViewModel m_EndPoint;
  private EditableDoubleViewModel m_Spacing;
  private EditableDoubleViewModel m_Length;
  private EditableOffsetDirectionViewModel m_Direction;
  private EntityReferenceViewModelCollection m_EntityReferences;
  private System.Windows.Input.ICommand m_SelectGeometryCommand;
  private System.Windows.Input.ICommand m_ReselectGeometryCommand;
  private System.Windows.Input.ICommand m_RemoveGeometryCommand;
  private System.Windows.Input.ICommand m_ListGotFocusCommand;
  private System.Windows.Input.ICommand m_ListLostFocusCommand;
  private System.Windows.Input.ICommand m_SelectOriginCommand;

  /// <summary>
  /// The dialog's values are the manager's own: each editable view model reads and sets one; the
  /// commands ask the manager for the selection or action they name.
  /// </summary>
  public unsafe WireframeLineNormalGridManagerViewModel (global::IWireframeLineNormalGridManager* manager)
    : base (manager)
  {
    // Each wrapper gets its pointer from the manager; assigning through the private setters
    // registers the destroyer that later nulls and disposes it.
    ContactPoint = new EditableBoolViewModel (manager->GetContactPoint ());
    EndPoint = new EditableBoolViewModel (manager->GetEndPoint ());
    Spacing = new EditableDoubleViewModel (manager->GetSpacing ());
    Length = new EditableDoubleViewModel (manager->GetLength ());
    Direction = new EditableOffsetDirectionViewModel (manager->GetDirection ());
    // The collection starts empty; nothing from the manager is read into it here.
    EntityReferences = new EntityReferenceViewModelCollection ();
    // The command parameter is ignored, and the manager pointer is read through RawNativeModel
    // each time the command runs rather than captured here.
    SelectGeometryCommand = new CNCSoftware.MVVM.Commands.DelegateCommand<object> (parameter => RawNativeModel->SelectGeometry ());
    ReselectGeometryCommand = new CNCSoftware.MVVM.Commands.DelegateCommand<object> (parameter => RawNativeModel->ReselectGeometry ());
    RemoveGeometryCommand = new CNCSoftware.MVVM.Commands.DelegateCommand<object> (parameter => RawNativeModel->RemoveGeometry ());
    ListGotFocusCommand = new CNCSoftware.MVVM.Commands.DelegateCommand<object> (parameter => RawNativeModel->ListGotFocus ());
    ListLostFocusCommand = new CNCSoftware.MVVM.Commands.DelegateCommand<object> (parameter => RawNativeModel->ListLostFocus ());
    SelectOriginCommand = new CNCSoftware.MVVM.Commands.DelegateCommand<object> (parameter => RawNativeModel->SelectOrigin ());
  }

  /// <summary>
  /// This only marks the layer disposed; the properties are cleared afterwards by the base's
  /// destroyers.
  /// </summary>
  private void dtor()
  {
    if (!m_IsDisposed)
      m_IsDisposed = true;
  }

  private void my_preprocessing()
  {
  }
  public EditableBoolViewModel ContactPoint
  {
    get
    {
      return m_ContactPoint;
    }

    private set
    {
      // Registration comes before the change check, so a repeated non-null assignment adds another
      // destroyer; on disposal the extra ones find the field null and do nothing.
      if (value != null)
        RegisterBoolDestroyer (v => ContactPoint = v);
      var old = m_ContactPoint;
      if (old != value)
      {
        m_ContactPoint = value;
        // Listeners are told of the new value before the old one is disposed; null is skipped, so
        // the first assignment disposes nothing.
        RaisePropertyChanged ("ContactPoint");
        if (old != null)
          ((global::System.IDisposable)old).Dispose ();
      }
      GC.KeepAlive (this);
    }
  }
  public EditableBoolViewModel EndPoint
  {
    get
    {
      return m_EndPoint;
    }

    private set
    {
      if (value != null)
        RegisterBoolDestroyer (v => EndPoint = v);
      var old = m_EndPoint;
      if (old != value)
      {
        m_EndPoint = value;
        RaisePropertyChanged ("EndPoint");
        if (old != null)
          ((global::System.IDisposable)old).Dispose ();
      }
      GC.KeepAlive (this);
    }
  }
  public EditableDoubleViewModel Spacing
  {
    get
    {
      return m_Spacing;
    }

    private set
    {
      if (value != null)
        RegisterDoubleDestroyer (v => Spacing = v);
      var old = m_Spacing;
      if (old != value)
      {
        m_Spacing = value;
        RaisePropertyChanged ("Spacing");
        if (old != null)
          ((global::System.IDisposable)old).Dispose ();
      }
      GC.KeepAlive (this);
    }
  }
  public EditableDoubleViewModel Length
  {
    get
    {
      return m_Length;
    }

    private set
    {
      if (value != null)
        RegisterDoubleDestroyer (v => Length = v);
      var old = m_Length;
      if (old != value)
      {
        m_Length = value;
        RaisePropertyChanged ("Length");
        if (old != null)
          ((global::System.IDisposable)old).Dispose ();
      }
      GC.KeepAlive (this);
    }
  }
  public EditableOffsetDirectionViewModel Direction
  {
    get
    {
      return m_Direction;
    }

    private set
    {
      if (value != null)
        RegisterOffsetDirectionDestroyer (v => Direction = v);
      var old = m_Direction;
      if (old != value)
      {
        m_Direction = value;
        RaisePropertyChanged ("Direction");
        if (old != null)
          ((global::System.IDisposable)old).Dispose ();
      }
      GC.KeepAlive (this);
    }
  }
  public EntityReferenceViewModelCollection EntityReferences
  {
    get
    {
      return m_EntityReferences;
    }

    private set
    {
      if (value != null)
        RegisterEntityDestroyer (v => EntityReferences = v);
      var old = m_EntityReferences;
      if (old != value)
      {
        m_EntityReferences = value;
        RaisePropertyChanged ("EntityReferences");
        if (old != null)
          ((global::System.IDisposable)old).Dispose ();
      }
      GC.KeepAlive (this);
    }
  }
  [global::System.ComponentModel.DisplayName ("SelectGeometry")]
  public System.Windows.Input.ICommand SelectGeometryCommand
  {
    get
    {
      return m_SelectGeometryCommand;
    }

    private set
    {
      // Commands go into the multicast command destroyer, not the property list, and an old
      // command is disposed only if it implements IDisposable.
      if (value != null)
        base.RegisterCommandDestroyer (v => SelectGeometryCommand = v);
      var old = m_SelectGeometryCommand;
      if (old != value)
      {
        m_SelectGeometryCommand = value;
        RaisePropertyChanged ("SelectGeometryCommand");
        (old as global::System.IDisposable)?.Dispose ();
      }
      GC.KeepAlive (this);
    }
  }
  [global::System.ComponentModel.DisplayName ("ReselectGeometry")]
  public System.Windows.Input.ICommand ReselectGeometryCommand
  {
    get
    {
      return m_ReselectGeometryCommand;
    }

    private set
    {
      if (value != null)
        base.RegisterCommandDestroyer (v => ReselectGeometryCommand = v);
      var old = m_ReselectGeometryCommand;
      if (old != value)
      {
        m_ReselectGeometryCommand = value;
        RaisePropertyChanged ("ReselectGeometryCommand");
        (old as global::System.IDisposable)?.Dispose ();
      }
      GC.KeepAlive (this);
    }
  }
  [global::System.ComponentModel.DisplayName ("RemoveGeometry")]
  public System.Windows.Input.ICommand RemoveGeometryCommand
  {
    get
    {
      return m_RemoveGeometryCommand;
    }

    private set
    {
      if (value != null)
        base.RegisterCommandDestroyer (v => RemoveGeometryCommand = v);
      var old = m_RemoveGeometryCommand;
      if (old != value)
      {
        m_RemoveGeometryCommand = value;
        RaisePropertyChanged ("RemoveGeometryCommand");
        (old as global::System.IDisposable)?.Dispose ();
      }
      GC.KeepAlive (this);
    }
  }
  [global::System.ComponentModel.DisplayName ("ListGotFocus")]
  public System.Windows.Input.ICommand ListGotFocusCommand
  {
    get
    {
      return m_ListGotFocusCommand;
    }

    private set
    {
      if (value != null)
        base.RegisterCommandDestroyer (v => ListGotFocusCommand = v);
      var old = m_ListGotFocusCommand;
      if (old != value)
      {
        m_ListGotFocusCommand = value;
        RaisePropertyChanged ("ListGotFocusCommand");
        (old as global::System.IDisposable)?.Dispose ();
      }
      GC.KeepAlive (this);
    }
  }
  [global::System.ComponentModel.DisplayName ("ListLostFocus")]
  public System.Windows.Input.ICommand ListLostFocusCommand
  {
    get
    {
      return m_ListLostFocusCommand;
    }

    private set
    {
      if (value != null)
        base.RegisterCommandDestroyer (v => ListLostFocusCommand = v);
      var old = m_ListLostFocusCommand;
      if (old != value)
      {
        m_ListLostFocusCommand = value;
        RaisePropertyChanged ("ListLostFocusCommand");
        (old as global::System.IDisposable)?.Dispose ();
      }
      GC.KeepAlive (this);
    }
  }
  [global::System.ComponentModel.DisplayName ("SelectOrigin")]
  public System.Windows.Input.ICommand SelectOriginCommand
  {
    get
    {
      return m_SelectOriginCommand;
    }

    private set
    {
      if (value != null)
        base.RegisterCommandDestroyer (v => SelectOriginCommand = v);
      var old = m_SelectOriginCommand;
      if (old != value)
      {
        m_SelectOriginCommand = value;
        RaisePropertyChanged ("SelectOriginCommand");
        (old as global::System.IDisposable)?.Dispose ();
      }
      GC.KeepAlive (this);
    }
  }
  #region structs ...

  /// <summary>
  /// Cast straight to and from the host's integer by EditableOffsetDirectionViewModel.Value, so 0,
  /// 1 and 2 are the numbers exchanged with the host.
  /// </summary>
  public enum OffsetDirection : int
  {
    Normal = 0,
    ReverseNormal = 1,
    Both = 2,
  };
  #endregion

  #region Nested types ...

  /// <summary>
  /// Editable wrapper for the offset direction value. Its Value and AssignValueCommand come from
  /// LineNormalGridOffsetDirectionValue.
  /// </summary>
  public class EditableOffsetDirectionViewModel : global::ManagedUI.Interop.LineNormalGridOffsetDirectionValue
  {
    public unsafe EditableOffsetDirectionViewModel (global::IWireframeLineNormalGridManager.IEditableOffsetDirection* value)
      : base (value)
    {
    }

    /// <summary>
    /// Read and set on the host's value; its change comes back through the base's observer.
    /// </summary>
    public override unsafe OffsetDirection Value
    {
      // An integer outside 0 to 2 becomes an undefined OffsetDirection; the cast raises no error.
      get => (OffsetDirection)RawNativeModel->Value.GetValue ();
      // Writes through to the host; this object stores nothing itself.
      set => RawNativeModel->Value.SetValue ((int)value);
    }

    #region System.IDisposable Members

    /// <summary>See IDisposable.Dispose</summary>
    /// <param name="disposing">Whether managed resources are to be released</param>
    [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected override void Dispose ([global::System.Runtime.InteropServices.MarshalAsAttribute (global::System.Runtime.InteropServices.UnmanagedType.U1)]bool disposing)
    {
      // Runs this dtor, then the chain down to NativeValueViewModel, which clears
      // AssignValueCommand and releases the value and observer handles.
      if (disposing)
      {
        try
        {
          dtor ();
          return;
        }
        finally
        {
          base.Dispose (true);
        }
      }
      try {
      }
      finally {
        base.Dispose (false);
      }
      return;
    }
    #endregion

    private bool m_IsDisposed;

    private void dtor()
    {
      if (!m_IsDisposed)
        m_IsDisposed = true;
    }

    private void my_preprocessing()
    {
    }
  }
  #endregion
}

}
