/*
 * Base view model over a native editable-attributes model: it owns a handle to that model and an
 * observer handle, exposes the native model pointer, and raises PropertyChanged and ErrorsChanged
 * for bound views. Derived classes register teardown callbacks through RegisterPropertyDestroyer,
 * which keeps each delegate only once. Disposal runs property teardown first, then releases the
 * observer, then the model handle. Each step sits in a finally, so a throw in one still lets the
 * later ones run.
 */
namespace ManagedUI.Interop
{
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.Diagnostics.CodeAnalysis;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  
  
  [global::System.ComponentModel.TypeConverterAttribute(typeof(global::System.ComponentModel.ExpandableObjectConverter))]
  public unsafe partial class EditableAttributesModelBase : IViewModelBase, global::System.IDisposable
  {
    /// <summary>
    /// Static strings shared by every instance; without an assignment they hold null.
    /// </summary>
    public static global::System.String IsInvalidPropertyName;
    public static global::System.String ErrorSeverity;
    public static global::System.String WarningSeverity;
    public static global::System.String InformationSeverity;
    private global::System.ComponentModel.PropertyChangedEventHandler m_PropertyChanged;
    private global::System.EventHandler<global::System.ComponentModel.DataErrorsChangedEventArgs> m_ErrorsChanged;
    protected readonly global::EditableAttributesHandle m_spNativeModel;
    protected global::IObservableModelProxy* m_pModelProxy;
    protected global::System.Boolean m_InPropertyDestroyer;
    private readonly global::EditableAttributesObserver m_spModelObserver;
    private bool m_IsDisposed;
    private global::System.Action m_PropertyDestroyer;
    
    public virtual event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged
    {
      // Synchronized takes a lock on the instance for each add and remove, so two threads
      // combining delegates at once cannot drop a handler.
      [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      add
      {
        this.m_PropertyChanged = ((global::System.ComponentModel.PropertyChangedEventHandler)(global::System.Delegate.Combine(this.m_PropertyChanged, value)));
      }
      [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      remove
      {
        this.m_PropertyChanged = ((global::System.ComponentModel.PropertyChangedEventHandler)(global::System.Delegate.Remove(this.m_PropertyChanged, value)));
      }
    }
    
    [global::System.Runtime.CompilerServices.SpecialName]
    protected virtual void raise_PropertyChanged(object sender, global::System.ComponentModel.PropertyChangedEventArgs args)
    {
      // Copying the delegate to a local first means that a concurrent remove that sets the field
      // to null between the check and the call cannot cause a NullReferenceException.
      var localReference = this.m_PropertyChanged;
      if (localReference != null)
      {
        localReference.Invoke(sender, args);
      }
      return;
    }
    
    public virtual void RaisePropertyChanged(global::System.String propertyName)
    {
      this.raise_PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
      return;
    }
    
    /// <summary>
    /// Get-only auto-properties can be set only in a constructor; otherwise they read false.
    /// </summary>
    public virtual bool HasErrors { [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)] get; }
    
    public virtual event global::System.EventHandler<global::System.ComponentModel.DataErrorsChangedEventArgs> ErrorsChanged
    {
      [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      add
      {
        this.m_ErrorsChanged = ((global::System.EventHandler<global::System.ComponentModel.DataErrorsChangedEventArgs>)(global::System.Delegate.Combine(this.m_ErrorsChanged, value)));
      }
      [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      remove
      {
        this.m_ErrorsChanged = ((global::System.EventHandler<global::System.ComponentModel.DataErrorsChangedEventArgs>)(global::System.Delegate.Remove(this.m_ErrorsChanged, value)));
      }
    }
    
    [global::System.Runtime.CompilerServices.SpecialName]
    protected virtual void raise_ErrorsChanged(object sender, global::System.ComponentModel.DataErrorsChangedEventArgs args)
    {
      var localReference = this.m_ErrorsChanged;
      if (localReference != null)
      {
        localReference.Invoke(sender, args);
      }
      return;
    }
    
    public void RaiseErrorsChanged(global::System.String propertyName)
    {
      this.raise_ErrorsChanged(this, new System.ComponentModel.DataErrorsChangedEventArgs(propertyName));
      return;
    }
    
    public bool IsInvalid { [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)] get; }
    
    [global::System.ComponentModel.BrowsableAttribute(false)]
    public global::ISurfaceFromSolidsManager.IEditableAttributesMethod* RawNativeModel
    {
      get
      {
        var retVal = this.m_spNativeModel.GetEditableAttributesModel();
        return retVal;
      }
    }
    
    protected void RegisterPropertyDestroyer(global::System.Action destroyer)
    {
      // A destroyer is added only if it is not already in the invocation list. Delegate equality
      // compares target and method, so passing the same instance method twice leaves a single
      // entry and that teardown runs once.
      if ((this.m_PropertyDestroyer == null) || (global::System.Array.LastIndexOf(this.m_PropertyDestroyer.GetInvocationList(), destroyer) == -1))
      {
        this.m_PropertyDestroyer = ((global::System.Action)(global::System.Delegate.Combine(this.m_PropertyDestroyer, ((global::System.MulticastDelegate)destroyer))));
      }
      return;
    }
    
    [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
    protected virtual void Dispose([global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
    {
      // With disposing false nothing is released here. With true, DestroyProperties runs, then the
      // observer handle is disposed, then the model handle; the nested finally blocks make sure
      // the model handle is disposed even if the earlier steps throw.
      if (disposing)
      {
        try
        {
          this.DestroyProperties();
        }
        finally
        {
          try
          {
            this.m_spModelObserver.Dispose();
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
      // SuppressFinalize after a full dispose keeps the runtime from queuing this object for
      // finalization.
      global::System.GC.SuppressFinalize(this);
    }
  }
}
