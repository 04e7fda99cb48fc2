/*
 * Serves as the base view model for one native editable value. It keeps the value pointer in a
 * NativeModelReference and observes the value's model, raising PropertyChanged for "Value" on each
 * change. Construction sets up both the reference and the observer. Dispose(true) runs dtor, which
 * nulls each registered command and resets the reference, and then disposes the observer and the
 * reference. Event subscription and raising follow the same locked-add and copied-handler pattern
 * as the manager-level base.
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

namespace ManagedUI.Interop
{
[System.ComponentModel.TypeConverter (typeof(System.ComponentModel.ExpandableObjectConverter))]
public partial class NativeValueViewModel : System.ComponentModel.INotifyPropertyChanged, System.ComponentModel.INotifyDataErrorInfo, System.IDisposable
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
        dtor ();
        return;
      }
      finally
       {
        // The observer is disposed first, and the reference sits in the inner finally so it is
        // still released if the observer's disposal throws.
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
    GC.SuppressFinalize (this);
    GC.KeepAlive (this);
  }

  private bool m_IsDisposed;
  protected readonly global::NativeModelReference m_spNativeModel;
  private readonly global::NativeObserverReference m_spModelObserverImpl;
  private Action<ICommand> m_CommandDestroyer;
  private readonly List<Delegate> m_PropertyDestroyers;

  /// <summary>
  /// Holds the host's value for the life of the view model, with an observer of the value that
  /// raises its change here.
  /// </summary>
  protected unsafe NativeValueViewModel (global::IWireframeLineNormalGridManager.IEditableOffsetDirection* value)
  {
    m_PropertyDestroyers = new List<Delegate> ();
    m_spNativeModel = new global::NativeModelReference (value);
    // This observer watches the Value model inside the host's value and raises a change of "Value"
    // only, unlike the manager-level base, which raises an empty name.
    m_spModelObserverImpl = new global::NativeObserverReference ((OpaqueBlock132*)Module1.ObserveModel(&value->Value.Model, () => RaisePropertyChanged ("Value")));
  }

  private void dtor()
  {
    // Each command setter runs once with null, clearing and disposing its command; clearing the
    // field keeps a repeated dtor from running them again.
    if (m_CommandDestroyer != null)
    {
      m_CommandDestroyer(null);
      m_CommandDestroyer = null;
    }
    foreach (var destroy in m_PropertyDestroyers)
      destroy.DynamicInvoke(new object[] { null });
    // The reference is reset after the commands are cleared; Dispose later releases it.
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
    [MethodImpl (MethodImplOptions.Synchronized)]
    add
    {
      m_PropertyChanged = (System.ComponentModel.PropertyChangedEventHandler)System.Delegate.Combine (m_PropertyChanged, value);
      GC.KeepAlive (this);
    }

    // Removing a handler that was never added leaves the delegate unchanged.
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
  public virtual bool HasErrors
  {
    // A get-only auto-property with no initializer, so it stays false unless a derived class
    // overrides it.
    [return: MarshalAs (UnmanagedType.U1)]
    get;
  }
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
  /// The pointer is read from the reference on each call; EditableOffsetDirectionViewModel.Value
  /// reads and writes through it.
  /// </summary>
  public unsafe global::IWireframeLineNormalGridManager.IEditableOffsetDirection* RawNativeModel
  {
    get
    {
      var result = m_spNativeModel.GetModel();
      GC.KeepAlive (this);
      return result;
    }
  }

  /// <summary>
  /// Combine appends this setter, so dtor later calls every registered setter in order with a
  /// single invocation.
  /// </summary>
  protected void RegisterCommandDestroyer(Action<ICommand> setter)
  {
    m_CommandDestroyer = (Action<ICommand>)System.Delegate.Combine (m_CommandDestroyer, setter);
    GC.KeepAlive (this);
  }

    public virtual System.Collections.IEnumerable GetErrors(string propertyName)
    {
        // No errors are recorded on this view model: HasErrors is always false.
        return System.Array.Empty<object>();
    }
}

}
