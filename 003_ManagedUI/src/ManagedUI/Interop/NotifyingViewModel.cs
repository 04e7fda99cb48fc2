/*
 * Turns a native model handle into a bindable view model. It raises property-change and
 * error-change notifications to handlers registered under the instance lock, and it exposes the
 * raw native model pointer. Derived view models register a destroyer delegate for each command and
 * editable property they set. Dispose(true) calls ReleaseManaged, which invokes every destroyer
 * with null and then resets the native model. Only after that are the observer handle and the
 * model handle disposed. Error reporting returns no errors in this class.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Windows.Input;
using MCCoreBase.ViewModels.Entity;

// *****************************************************************************
//                                                                Public Members
// *****************************************************************************

namespace ManagedUI.Interop
{
  [TypeConverter(typeof(ExpandableObjectConverter))]
  public partial class NotifyingViewModel : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable
  {
    /// <summary>
    /// Backing delegate for PropertyChanged. Each add or remove builds a new delegate with
    /// Delegate.Combine or Delegate.Remove rather than changing the existing one.
    /// </summary>
    private PropertyChangedEventHandler m_PropertyChanged;
    private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChanged;
    protected readonly global::SurfaceEditModelHandle m_spNativeModel;
    private readonly global::ModelObserverHandle5 m_spModelObserverImpl;
    protected bool m_InPropertyDestroyer;
    private bool m_IsDisposed;
    /// <summary>
    /// Multicast delegate built by RegisterCommandDestroyer. A single call with null runs every
    /// registered command setter in registration order.
    /// </summary>
    private Action<ICommand> m_CommandDestroyer;
    /// <summary>
    /// Holds destroyers for editable property view models. They are stored as plain Delegate
    /// because their parameter types differ, so ReleaseManaged has to call them through
    /// DynamicInvoke.
    /// </summary>
    private readonly List<Delegate> m_PropertyDestroyers;

    private void ReleaseManaged()
    {
      // Commands are cleared first, then properties, and only then is the native model reset. This
      // way every destroyer runs before the model handle is reset.
      Action<ICommand> commandDestroyer = m_CommandDestroyer;
      if (commandDestroyer != null)
      {
        commandDestroyer(null);
        // Dropped after one call, so a repeated ReleaseManaged does not clear the commands again.
        m_CommandDestroyer = null;
      }
      foreach (Delegate propertyDestroyer in m_PropertyDestroyers)
      {
        // Each setter receives null. In the shown setters that clears the field, raises
        // PropertyChanged for that name and disposes the previous value if it implements
        // IDisposable. An entry registered twice runs twice.
        propertyDestroyer.DynamicInvoke(new object[] { null });
      }
      m_spNativeModel.reset();
      if (!m_IsDisposed)
      {
        m_IsDisposed = true;
      }
    }

    public virtual event PropertyChangedEventHandler PropertyChanged
    {
      // Synchronized locks on this instance, so concurrent add and remove calls cannot overwrite
      // each other's result while the field is read and rewritten.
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

    protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs e)
    {
      // Copying to a local first means a handler removed on another thread after the null check
      // cannot leave the call invoking null.
      PropertyChangedEventHandler handler = m_PropertyChanged;
      if (handler != null)
      {
        handler(sender, e);
      }
    }

    /// <summary>
    /// Always passes this as the sender. The name is passed on as given and is not checked against
    /// the class's properties.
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

    protected virtual void raise_ErrorsChanged(object sender, DataErrorsChangedEventArgs e)
    {
      EventHandler<DataErrorsChangedEventArgs> handler = m_ErrorsChanged;
      if (handler != null)
      {
        handler(sender, e);
      }
    }

    public void RaiseErrorsChanged(string propertyName)
    {
      raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
    }

    /// <summary>
    /// Reads the pointer from the handle on every access. KeepAlive keeps this object reachable
    /// until the read has finished.
    /// </summary>
    public unsafe global::ISurfaceEditUVManager* RawNativeModel
    {
      get
      {
        global::ISurfaceEditUVManager* model = m_spNativeModel.GetNativeModel();
        GC.KeepAlive(this);
        return model;
      }
    }

    /// <summary>
    /// Every call appends to the list, including repeat registrations for the same property.
    /// </summary>
    protected void RegisterBoolPropertyDestroyer(Action<EditableBoolViewModel> setter)
    {
      m_PropertyDestroyers.Add(setter);
      GC.KeepAlive(this);
    }

    protected void RegisterCollectionPropertyDestroyer(Action<EntityReferenceViewModelCollection> setter)
    {
      m_PropertyDestroyers.Add(setter);
      GC.KeepAlive(this);
    }

    protected void RegisterIntPropertyDestroyer(Action<EditableIntViewModel> setter)
    {
      m_PropertyDestroyers.Add(setter);
      GC.KeepAlive(this);
    }

    /// <summary>
    /// Kept as one multicast delegate rather than a list because every command setter takes the
    /// same ICommand parameter, so one call with null clears them all.
    /// </summary>
    protected void RegisterCommandDestroyer(Action<ICommand> setter)
    {
      m_CommandDestroyer = (Action<ICommand>)Delegate.Combine(m_CommandDestroyer, setter);
      GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose(bool disposing)
    {
      // Only the disposing path releases anything. Dispose(false) does nothing at this level.
      if (disposing)
      {
        try
        {
          ReleaseManaged();
        }
        finally
        {
          // The observer handle is disposed before the model handle. The nested finally blocks
          // make each step run even if the step before it throws.
          try
          {
            ((IDisposable)m_spModelObserverImpl).Dispose();
          }
          finally
          {
            ((IDisposable)m_spNativeModel).Dispose();
          }
        }
      }
    }

    /// <summary>
    /// Runs the full disposing path, then removes this object from finalization.
    /// </summary>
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
