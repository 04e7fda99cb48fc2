/*
 * Wraps a host facet selection for data binding. The constructor stores the native selection
 * pointer in a NativeFacetSelection holder and subscribes through Module1.ObserveModel, so each
 * change of the selection's model raises PropertyChanged with an empty name, which bindings read
 * as all properties changed. Subclasses register destroyer delegates for their command and
 * value-model properties. Dispose calls these with null so each property clears itself, resets the
 * holder, then disposes the observer and finally the holder. Error reporting is stubbed: HasErrors
 * is false and GetErrors is empty, though ErrorsChanged can still be raised.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Windows.Input;
using System.ComponentModel;

namespace ManagedUI.Interop 
{
  [TypeConverter(typeof(ExpandableObjectConverter))] 
  public partial class NativeBackedViewModel7 : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable 
  {
    protected readonly global::NativeFacetSelection m_spNativeModel;
    private readonly global::NativeModelObserver2 m_spModelObserverImpl;
    private bool m_IsDisposed;
    /// <summary>
    /// Multicast chain of every command destroyer registered; one call with null runs all of them
    /// in registration order.
    /// </summary>
    private Action<ICommand> m_CommandDestroyer;
    /// <summary>
    /// Value-model destroyers of several Action&lt;T&gt; types, kept as plain delegates and called
    /// through DynamicInvoke.
    /// </summary>
    private readonly List<Delegate> m_PropertyDestroyers;

    /// <summary>
    /// Holds the host's facet selection and observes it: a change the host makes is raised as
    /// PropertyChanged until Dispose.
    /// </summary>
    protected unsafe NativeBackedViewModel7(global::ICADFacetSelection* selection)
    {
      m_PropertyDestroyers = new List<Delegate>();
      m_spNativeModel = new global::NativeFacetSelection(selection);
      m_spModelObserverImpl = new global::NativeModelObserver2(global::Module1.ObserveModel(&selection->Model, () => RaisePropertyChanged(string.Empty)));
    }

    private void Dispose_Managed()
    {
      Action<ICommand> commandDestroyer = m_CommandDestroyer;
      if (commandDestroyer != null)
      {
        // The field is cleared after the run, so a second Dispose_Managed call does not run the
        // command destroyers again.
        commandDestroyer(null);
        m_CommandDestroyer = null;
      }

      foreach (Delegate destroyer in m_PropertyDestroyers)
      {
        // Every registered destroyer takes one argument, so a one-element array holding null fits
        // each Action<T> type; the list is not cleared afterwards.
        destroyer.DynamicInvoke(new object[] { null });
      }

      m_spNativeModel.reset();
      if (!m_IsDisposed)
      {
        m_IsDisposed = true;
      }
    }

    public virtual event PropertyChangedEventHandler PropertyChanged;

    [SpecialName]
    protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs args)
    {
      var handler = PropertyChanged;
      if (handler != null)
        handler(sender, args);
    }

    public virtual void RaisePropertyChanged(string propertyName)
    {
      raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }

    public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;

    [SpecialName]
    protected virtual void raise_ErrorsChanged(object sender, DataErrorsChangedEventArgs args)
    {
      var handler = ErrorsChanged;
      if (handler != null)
        handler(sender, args);
    }

    public unsafe global::ICADFacetSelection* RawNativeModel
    {
      get
      {
        var retVal = m_spNativeModel.GetSelection();
        // Keeps this wrapper reachable until the pointer has been read from the holder.
        GC.KeepAlive(this);
        return retVal;
      }
    }

    protected void RegisterBoolPropertyDestroyer(Action<EditableBoolViewModel> setter)
    {
      m_PropertyDestroyers.Add(setter);
      GC.KeepAlive(this);
    }

    protected void RegisterDoublePropertyDestroyer(Action<EditableDoubleViewModel> setter)
    {
      m_PropertyDestroyers.Add(setter);
      GC.KeepAlive(this);
    }

    protected void RegisterBrushTypePropertyDestroyer(Action<ZENVEVEL.Interop.CADFacetSelectionViewModel.EditableBrushTypeViewModel> setter)
    {
      m_PropertyDestroyers.Add(setter);
      GC.KeepAlive(this);
    }

    protected void RegisterBoundaryMethodPropertyDestroyer(Action<ZENVEVEL.Interop.CADFacetSelectionViewModel.EditableBrushBoundaryMethodViewModel> setter)
    {
      m_PropertyDestroyers.Add(setter);
      GC.KeepAlive(this);
    }

    protected void RegisterColorPropertyDestroyer(Action<MCCoreBase.Interop.Color.ColorReferenceViewModelCollection> setter)
    {
      m_PropertyDestroyers.Add(setter);
      GC.KeepAlive(this);
    }

    protected void RegisterCommandDestroyer(Action<ICommand> setter)
    {
        // Delegate.Combine treats a null chain as empty, so the first registration simply becomes
        // the chain and later ones are appended.
        m_CommandDestroyer = (Action<ICommand>)Delegate.Combine(m_CommandDestroyer, setter);
        GC.KeepAlive(this);
    }

	[HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose(bool disposing)
    {
		if (disposing)
		{
			// Nested finally blocks dispose the observer and then the holder even if the managed
			// cleanup or the observer disposal throws; with disposing false nothing is released
			// here.
			try
			{
				Dispose_Managed();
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
      GC.KeepAlive(this);
    }

    public void RaiseErrorsChanged(string propertyName)
    {
      raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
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
